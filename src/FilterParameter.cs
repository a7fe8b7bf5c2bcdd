/*
 * Defines the parameter kinds and the base class that the filter parameters derive from.
 * Subclasses set Type and PropertyName in their constructors, override Eval to test one object,
 * and read property values by name through reflection.
 */
using System;
using System.Collections;
using System.Reflection;

namespace TrackIt.Utility.Filter
{
  public enum ParameterType
  {
    AllEqual,
    And,
    AndGroup,
    Between,
    Equal,
    EqualProperty,
    GreaterThanEqual,
    GreaterThan,
    In,
    InsensitiveLike,
    IsNotNull,
    IsNull,
    LessThanEqual,
    LessThanEqualProperty,
    Like,
    LessThan,
    LessThanProperty,
    Not,
    Or,
    OrGroup,
    Sql,
    StartsWith,
    InsensitiveStartsWith,
    /// <summary>
    /// None is the kind held by a plain FilterParameter.
    /// </summary>
    None
  }

  [Serializable]
  public class FilterParameter
  {
    private ParameterType _parameterType = ParameterType.None;
    private string _propertyName;
    private IList _parameters = new ArrayList();

    public ParameterType Type
    {
      get { return this._parameterType; }
      set { this._parameterType = value; }
    }

    public string PropertyName
    {
      get { return _propertyName; }
      set { _propertyName = value; }
    }

    public IList Parameters
    {
      get { return _parameters; }
      set { _parameters = value; }
    }

    public FilterParameter()
    { }

    public void AddParameter(FilterParameter parm)
    {
      this._parameters.Add(parm);
    }

    /// <summary>
    /// The base test accepts every object, so a subclass that does not override Eval never filters
    /// anything out.
    /// </summary>
    public virtual bool Eval(object o)
    {
      return true;
    }

    internal object GetPropertyValue(object o)
    {
      return GetPropertyValue(o, this._propertyName);
    }

    internal object GetPropertyValue(object o, string propertyName)
    {
      // The name must match a public property; otherwise GetProperty returns null and GetValue
      // throws a NullReferenceException.
      PropertyInfo p = o.GetType().GetProperty(propertyName);

      return p.GetValue(o, null);
    }

    public override string ToString()
    {
      return this._parameterType + ":" + this._propertyName + ":" + this._parameters;
    }
  }
}

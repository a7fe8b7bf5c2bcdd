/*
 * Passes an object when its named property compares greater than or equal to the stored Value.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class GreaterThanEqualParameter : FilterParameter
  {
    private object _value;

    public object Value
    {
      get { return this._value; }
      set { this._value = value; }
    }

    internal GreaterThanEqualParameter(string propertyName, object value)
    {
      Type = ParameterType.GreaterThanEqual;
      PropertyName = propertyName;
      Value = value;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      IComparable propVal = (IComparable)GetPropertyValue(o);
      IComparable val = (IComparable)Value;

      // A result of zero counts as a match, so a property of 10 against a Value of 10 passes. Both
      // values must be IComparable and, for built-in types, of the same type.
      int compare = propVal.CompareTo(val);

      return compare >= 0;
    }

    public override string ToString()
    {
      return "GreaterThanEqualParameter:" + base.ToString() + ":" + this.Value;
    }
    #endregion
  }
}

/*
 * Passes an object when its named property equals the stored Value, using Value's own Equals.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class EqualParameter : FilterParameter
  {
    private object _value;

    public object Value
    {
      get { return this._value; }
      set { this._value = value; }
    }

    internal EqualParameter(string propertyName, object value)
    {
      Type = ParameterType.Equal;
      PropertyName = propertyName;
      Value = value;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      object propVal = GetPropertyValue(o);

      // Boxed types must match: a stored int 5 does not equal a long property of 5. A null Value
      // throws here.
      return Value.Equals(propVal);
    }

    public override string ToString()
    {
      return "EqualParameter:" + base.ToString() + ":" + this.Value;
    }
    #endregion
  }
}

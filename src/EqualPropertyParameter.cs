/*
 * Compares two properties of the same object for equality, reading both by name through
 * reflection.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class EqualPropertyParameter : FilterParameter
  {
    private string _otherPropertyName;

    public string OtherPropertyName
    {
      get { return this._otherPropertyName; }
      set { this._otherPropertyName = value; }
    }

    internal EqualPropertyParameter(string propertyName, string otherPropertyName)
    {
      Type = ParameterType.EqualProperty;
      PropertyName = propertyName;
      OtherPropertyName = otherPropertyName;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      object propVal = GetPropertyValue(o);
      object other = GetPropertyValue(o, OtherPropertyName);

      // Equals is called on the first property's value, so that value must be non-null. Values of
      // different boxed types, such as an int and a long holding the same number, compare unequal.
      return propVal.Equals(other);
    }

    public override string ToString()
    {
      return "EqualPropertyParameter:" + base.ToString() + ":" + this.OtherPropertyName;
    }
    #endregion
  }
}

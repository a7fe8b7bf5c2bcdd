/*
 * Compares two properties of one object, passing it when the first is less than or equal to the
 * second.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class LessThanEqualPropertyParameter : FilterParameter
  {
    private string _otherPropertyName;

    public string OtherPropertyName
    {
      get { return this._otherPropertyName; }
      set { this._otherPropertyName = value; }
    }

    internal LessThanEqualPropertyParameter(string propertyName, string otherPropertyName)
    {
      Type = ParameterType.LessThanEqualProperty;
      PropertyName = propertyName;
      OtherPropertyName = otherPropertyName;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      IComparable propVal = (IComparable)GetPropertyValue(o);
      IComparable other = (IComparable)GetPropertyValue(o, OtherPropertyName);

      // The first property's value supplies CompareTo, so it must be non-null. Values 3 and 3 give
      // zero and pass, while 4 and 3 fail. Both values need types that CompareTo accepts together.
      int compare = propVal.CompareTo(other);

      return compare <= 0;
    }

    public override string ToString()
    {
      return "LessThanEqualPropertyParameter:" + base.ToString() + ":" + this.OtherPropertyName;
    }
    #endregion
  }
}

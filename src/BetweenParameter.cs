/*
 * Tests whether an object's named property lies within an inclusive range set by LowValue and
 * HighValue.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class BetweenParameter : FilterParameter
  {
    private object _lowValue;
    private object _highValue;

    public object LowValue
    {
      get { return this._lowValue; }
      set { this._lowValue = value; }
    }

    public object HighValue
    {
      get { return this._highValue; }
      set { this._highValue = value; }
    }

    internal BetweenParameter(string propertyName, object low, object high)
    {
      Type = ParameterType.Between;
      PropertyName = propertyName;
      LowValue = low;
      HighValue = high;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      IComparable propVal = (IComparable)GetPropertyValue(o);
      IComparable low = (IComparable)LowValue;
      IComparable high = (IComparable)HighValue;

      // Both ends count: with low 1 and high 5, a value of 5 passes and 6 fails. Built-in
      // CompareTo methods such as Int32's throw when the other value has a different type.
      return (low.CompareTo(propVal) <= 0 && propVal.CompareTo(high) <= 0);
    }

    public override string ToString()
    {
      return "BetweenParameter:" + base.ToString() + ":" + this.LowValue + ":" + this.HighValue;
    }
    #endregion
  }
}

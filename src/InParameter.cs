/*
 * Passes an object when its named property equals any entry in the Values list.
 */
using System;
using System.Collections;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class InParameter : FilterParameter
  {
    private IList _values;

    public IList Values
    {
      get { return this._values; }
      set { this._values = value; }
    }

    internal InParameter(string propertyName, IList values)
    {
      Type = ParameterType.In;
      PropertyName = propertyName;
      Values = values;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      object propVal = GetPropertyValue(o);
      bool ret = false;

      // Entries are checked in order with each entry's Equals, stopping at the first match, so
      // Values {1, 2, 3} accepts a property of 2. An empty list accepts nothing, and a null entry
      // throws.
      foreach (object val in Values)
      {
        if (val.Equals(propVal))
        {
          ret = true;
          break;
        }
      }

      return ret;
    }

    public override string ToString()
    {
      return "InParameter:" + base.ToString() + ":" + this.Values;
    }
    #endregion
  }
}

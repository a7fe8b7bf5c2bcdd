/*
 * Matches an object only when each dictionary key names a property whose value equals the value
 * stored under that key.
 */
using System;
using System.Collections;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class AllEqualParameter : FilterParameter
  {
    private IDictionary _values;

    public IDictionary Values
    {
      get { return this._values; }
      set { this._values = value; }
    }

    public AllEqualParameter(IDictionary dict)
    {
      this.Type = ParameterType.AllEqual;
      this._values = dict;
    }

    /// <summary>
    /// Stops at the first mismatch, and an empty dictionary passes every object. Stored values must
    /// be non-null, because Equals is called on them.
    /// </summary>
    public override bool Eval(object o)
    {
      bool ret = true;

      foreach (string name in Values.Keys)
      {
        object val1 = Values[name];
        object val2 = GetPropertyValue(o, name);

        if (!val1.Equals(val2))
        {
          ret = false;
          break;
        }
      }

      return ret;
    }

    public override string ToString()
    {
      return "AllEqualParameter:" + base.ToString() + ":" + this.Values;
    }

  }
}

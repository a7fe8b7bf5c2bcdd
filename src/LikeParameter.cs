/*
 * Passes an object when its named string property contains the stored text anywhere, with case
 * counting.
 */
using System;
using System.Text.RegularExpressions;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class LikeParameter : FilterParameter
  {
    private object _value;

    public object Value
    {
      get { return this._value; }
      set { this._value = value; }
    }

    internal LikeParameter(string propertyName, object value)
    {
      Type = ParameterType.Like;
      PropertyName = propertyName;
      this._value = value;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      object propVal = GetPropertyValue(o);

      // A non-string Value or property value, including null, rejects the object.
      if (Value is string && propVal is string)
      {
        // The escaped text is matched literally, so a Value of "a.b" finds "xa.by" but not "axb"
        // or "A.B".
        Regex reg = new Regex(Regex.Escape((string)Value));

        return reg.IsMatch((string)propVal);
      }
      else
        return false;
    }

    public override string ToString()
    {
      return "LikeParameter:" + base.ToString() + ":" + _value;
    }

    #endregion
  }
}

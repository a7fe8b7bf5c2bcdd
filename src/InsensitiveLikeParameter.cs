/*
 * Passes an object when its named string property contains the stored text anywhere, ignoring
 * case.
 */
using System;
using System.Text.RegularExpressions;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class InsensitiveLikeParameter : FilterParameter
  {
    private object _value;

    public object Value
    {
      get { return this._value; }
      set { this._value = value; }
    }

    internal InsensitiveLikeParameter(string propertyName, object value)
    {
      Type = ParameterType.InsensitiveLike;
      PropertyName = propertyName;
      Value = value;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      object propVal = GetPropertyValue(o);

      // If either the stored Value or the property value is not a string, including null, the
      // object is rejected.
      if (Value is string && propVal is string)
      {
        // Escaping makes the text literal, so a Value of "a.b" matches "XA.BY" but not "axb".
        Regex reg = new Regex(Regex.Escape((string)Value), RegexOptions.IgnoreCase);
        return reg.IsMatch((string)propVal);
      }
      else
        return false;
    }

    public override string ToString()
    {
      return "InsensitiveLikeParameter:" + base.ToString();
    }

    #endregion
  }
}

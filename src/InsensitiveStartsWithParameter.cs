/*
 * Passes an object when its named string property begins with the stored text, ignoring case.
 */
using System;
using System.Text.RegularExpressions;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class InsensitiveStartsWithParameter : FilterParameter
  {
    private string _value;
    /// <summary>
    /// The escaped value fills {0}, and ^ anchors it at the start of the string.
    /// </summary>
    private const string startsWithPattern = "^{0}.*?";

    public string Value
    {
      get { return this._value; }
      set { this._value = value; }
    }

    internal InsensitiveStartsWithParameter(string propertyName, string value)
    {
      Type = ParameterType.InsensitiveStartsWith;
      PropertyName = propertyName;
      Value = value;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      object propVal = GetPropertyValue(o);

      if (!(propVal is string))
        return false;

      // A Value of "ab" gives the pattern "^ab.*?", which matches "ABC" but not "cab". A null
      // Value throws in Regex.Escape.
      Regex reg = new Regex(String.Format(startsWithPattern, Regex.Escape(Value)), RegexOptions.IgnoreCase);


      return reg.IsMatch((string)propVal);
    }

    public override string ToString()
    {
      return "InsensitiveStartsWithParameter:" + base.ToString();
    }
    #endregion
  }
}

/*
 * Passes an object when its named property holds null.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class IsNullParameter : FilterParameter
  {
    internal IsNullParameter(string propertyName)
    {
      Type = ParameterType.IsNull;
      PropertyName = propertyName;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      // A missing property throws in GetPropertyValue rather than being treated as null.
      object propVal = GetPropertyValue(o);
      return (propVal == null);
    }

    public override string ToString()
    {
      return "IsNullParameter:" + base.ToString();
    }
    #endregion
  }
}

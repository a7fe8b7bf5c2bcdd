/*
 * Passes an object when its named property holds a non-null value.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class IsNotNullParameter : FilterParameter
  {
    internal IsNotNullParameter(string propertyName)
    {
      Type = ParameterType.IsNotNull;
      PropertyName = propertyName;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      // The property must exist: a missing name throws rather than counting as null.
      object propVal = GetPropertyValue(o);
      return (propVal != null);
    }

    public override string ToString()
    {
      return "IsNotNullParameter:" + base.ToString();
    }

    #endregion
  }
}

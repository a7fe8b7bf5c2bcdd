/*
 * Inverts the result of one wrapped parameter.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class NotParameter : FilterParameter
  {
    private FilterParameter _parameter;

    public FilterParameter Parameter
    {
      get { return this._parameter; }
      set { this._parameter = value; }
    }

    internal NotParameter(FilterParameter p)
    {
      Type = ParameterType.Not;
      this._parameter = p;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      // Because the base Eval returns true, wrapping a parameter that does not override Eval, such
      // as SqlParameter, rejects every object.
      return !_parameter.Eval(o);
    }


    public override string ToString()
    {
      return "NotParameter:" + base.ToString() + ":" + this._parameter;
    }
    #endregion
  }
}

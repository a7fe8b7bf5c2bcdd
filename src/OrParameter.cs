/*
 * Joins two filter parameters with logical OR. Eval short-circuits, so the second operand is not
 * evaluated once the first returns true.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class OrParameter : FilterParameter
  {
    private FilterParameter _parameter1;
    private FilterParameter _parameter2;

    public FilterParameter Parameter1
    {
      get { return this._parameter1; }
      set { this._parameter1 = value; }
    }

    public FilterParameter Parameter2
    {
      get { return this._parameter2; }
      set { this._parameter2 = value; }
    }

    /// <summary>
    /// The first operand is always called and the second may be, so both must be set before Eval
    /// runs.
    /// </summary>
    internal OrParameter(FilterParameter p1, FilterParameter p2)
    {
      Type = ParameterType.Or;
      _parameter1 = p1;
      _parameter2 = p2;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      return _parameter1.Eval(o) || _parameter2.Eval(o);
    }

    public override string ToString()
    {
      return "OrParameter:" + base.ToString() + ":" + this._parameter1 + ":" + this._parameter2;
    }
    #endregion
  }
}

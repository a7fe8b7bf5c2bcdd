/*
 * Joins two filter parameters with logical AND. Eval short-circuits, so Parameter2 is not
 * evaluated once Parameter1 returns false.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class AndParameter : FilterParameter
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
    /// Both operands are stored as given, and Eval calls them without a null check, so they must be
    /// set before filtering.
    /// </summary>
    internal AndParameter(FilterParameter p1, FilterParameter p2)
    {
      this.Type = ParameterType.And;
      this.Parameter1 = p1;
      this.Parameter2 = p2;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      return Parameter1.Eval(o) && Parameter2.Eval(o);
    }

    public override string ToString()
    {
      return "AndParameter:" + base.ToString() + ":" + this.Parameter1 + ":" + this.Parameter2;
    }
    #endregion
  }
}

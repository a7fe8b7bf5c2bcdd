/*
 * Holds a text string tagged with the Sql kind. It does not override Eval, so the base test
 * accepts every object when filtering in memory.
 */
using System;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class SqlParameter : FilterParameter
  {
    private string _sql;

    public string Sql
    {
      get { return this._sql; }
      set { this._sql = value; }
    }

    internal SqlParameter(string sql)
    {
      Type = ParameterType.Sql;
      _sql = sql;
    }

    #region FilterParameter members

    public override string ToString()
    {
      return "SqlParameter:" + base.ToString() + ":" + _sql;
    }
    #endregion
  }
}

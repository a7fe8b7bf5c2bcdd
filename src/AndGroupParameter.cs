/*
 * Combines the inherited Parameters list with logical AND, so an object passes only when every
 * child's Eval returns true.
 */
using System;
using System.Collections;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class AndGroupParameter : FilterParameter
  {
    internal AndGroupParameter()
    {
      this.Type = ParameterType.AndGroup;
    }

    internal AndGroupParameter(IList parms)
    {
      this.Type = ParameterType.AndGroup;
      this.Parameters = parms;
    }

    #region FilterParameter members

    /// <summary>
    /// Children run in list order and the loop stops at the first false. An empty list yields true.
    /// </summary>
    public override bool Eval(object o)
    {
      bool ret = true;

      foreach (FilterParameter parm in Parameters)
      {
        if (!parm.Eval(o))
        {
          ret = false;
          break;
        }
      }

      return ret;
    }

    public override string ToString()
    {
      return "AndGroupParameter:" + base.ToString();
    }

    #endregion
  }
}

/*
 * Combines the inherited Parameters list with logical OR, so an object passes when any child's
 * Eval returns true.
 */
using System;
using System.Collections;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class OrGroupParameter : FilterParameter
  {
    internal OrGroupParameter()
    {
      this.Type = ParameterType.OrGroup;
    }

    internal OrGroupParameter(IList parms)
    {
      this.Type = ParameterType.OrGroup;
      this.Parameters = parms;
    }

    #region FilterParameter members

    public override bool Eval(object o)
    {
      // Starts false, so an empty list rejects every object. Children run in order and the loop
      // stops at the first true.
      bool ret = false;

      foreach (FilterParameter parm in Parameters)
      {
        if (parm.Eval(o))
        {
          ret = true;
          break;
        }
      }

      return ret;
    }

    public override string ToString()
    {
      return "OrGroupParameter:" + base.ToString();
    }

    #endregion
  }
}

/*
 * A generic list of filter parameters that adds no members of its own.
 */
using System.Collections.Generic;

namespace TrackIt.Utility.Filter
{
  public class FilterParameterCollection : List<FilterParameter>
  {
    public FilterParameterCollection()
    { }
  }
}

/*
 * Stores items and filter parameters. Filter returns a new list holding the items that pass every
 * parameter, in their original order.
 */
using System;
using System.Collections;

namespace TrackIt.Utility.Filter
{
  [Serializable]
  public class FilteredList
  {
    private IList _itemList = new ArrayList();
    private IList _parameters = new ArrayList();

    public IList Items
    {
      get { return this._itemList; }
      set { this._itemList = value; }
    }

    public IList Parameters
    {
      get { return this._parameters; }
      set { this._parameters = value; }
    }

    public FilteredList()
    { }

    public FilteredList(IList items, IList parms)
    {
      _itemList = items;
      _parameters = parms;
    }

    public void Add(object o)
    {
      // Items can be set to null through the property, so Add recreates an empty list before
      // appending.
      if (_itemList == null)
        _itemList = new ArrayList();
      _itemList.Add(o);
    }

    public void AddParameter(FilterParameter p)
    {
      _parameters.Add(p);
    }

    public IList Filter()
    {
      IList ret = new ArrayList();
      bool evalRet;

      foreach (object o in _itemList)
      {
        evalRet = true;

        // Parameters are checked in order and the loop stops at the first false. With no
        // parameters, every item is kept.
        foreach (FilterParameter p in _parameters)
        {
          if (!p.Eval(o))
          {
            evalRet = false;
            break;
          }
        }

        if (evalRet)
          ret.Add(o);
      }

      return ret;
    }
  }
}

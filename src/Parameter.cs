/*
 * Provides one factory method per ParameterType except None. Every parameter constructor except
 * AllEqualParameter's is internal, so code outside the assembly builds parameters here. Results
 * are nested through And, Or, Not or the group methods and added to a FilteredList, whose Filter
 * calls Eval on each item.
 */
using System.Collections;

namespace TrackIt.Utility.Filter
{
	public static class Parameter
	{
    /// <summary>
    /// The dictionary is stored as passed, so later changes to it change what the filter matches.
    /// </summary>
    public static AllEqualParameter AllEqual(IDictionary dict)
    {
      return new AllEqualParameter(dict);
    }

    public static AndParameter And(FilterParameter p1, FilterParameter p2)
    {
      return new AndParameter(p1, p2);
    }

    /// <summary>
    /// The empty group starts with its own list, and children are added afterward through
    /// AddParameter.
    /// </summary>
    public static AndGroupParameter AndGroup()
    {
      return new AndGroupParameter();
    }

    /// <summary>
    /// The given list becomes the group's child list itself, so later additions to it change what
    /// the group evaluates.
    /// </summary>
    public static AndGroupParameter AndGroup(IList parms)
    {
      return new AndGroupParameter(parms);
    }

    /// <summary>
    /// Bounds are inclusive at both ends and must be comparable with the property's value type.
    /// </summary>
    public static BetweenParameter Between(string propertyName, object low, object high)
    {
      return new BetweenParameter(propertyName, low, high);
    }

    public static EqualParameter Equal(string propertyName, object value)
    {
      return new EqualParameter(propertyName, value);
    }

    public static EqualPropertyParameter EqualProperty(string propertyName, string otherPropertyName)
    {
      return new EqualPropertyParameter(propertyName, otherPropertyName);
    }

    public static GreaterThanEqualParameter GreaterThanEqual(string propertyName, object value)
    {
      return new GreaterThanEqualParameter(propertyName, value);
    }

    public static GreaterThanParameter GreaterThan(string propertyName, object value)
    {
      return new GreaterThanParameter(propertyName, value);
    }

    public static InParameter In(string propertyName, IList values)
    {
      return new InParameter(propertyName, values);
    }

    /// <summary>
    /// An array implements IList, so it is passed straight through and the parameter holds the
    /// caller's array.
    /// </summary>
    public static InParameter In(string propertyName, object[] values)
    {
      return new InParameter(propertyName, values);
    }

    /// <summary>
    /// The value is escaped before use, so regex characters in it are matched literally.
    /// </summary>
    public static StartsWithParameter StartsWith(string propertyName, string value)
    {
      return new StartsWithParameter(propertyName, value);
    }

    public static InsensitiveStartsWithParameter InsensitiveStartsWith(string propertyName, string value)
    {
      return new InsensitiveStartsWithParameter(propertyName, value);
    }

    public static InsensitiveLikeParameter InsensitiveLike(string propertyName, object value)
    {
      return new InsensitiveLikeParameter(propertyName, value);
    }

    public static IsNotNullParameter IsNotNull(string propertyName)
    {
      return new IsNotNullParameter(propertyName);
    }

    public static IsNullParameter IsNull(string propertyName)
    {
      return new IsNullParameter(propertyName);
    }

    public static LessThanEqualParameter LessThanEqual(string propertyName, object value)
    {
      return new LessThanEqualParameter(propertyName, value);
    }

    public static LessThanEqualPropertyParameter LessThanEqualProperty(string propertyName, string otherPropertyName)
    {
      return new LessThanEqualPropertyParameter(propertyName, otherPropertyName);
    }

    /// <summary>
    /// Like and InsensitiveLike match the text anywhere in the property, not as a pattern with
    /// wildcards.
    /// </summary>
    public static LikeParameter Like(string propertyName, object value)
    {
      return new LikeParameter(propertyName, value);
    }

    public static LessThanParameter LessThan(string propertyName, object value)
    {
      return new LessThanParameter(propertyName, value);
    }

    public static LessThanPropertyParameter LessThanProperty(string propertyName, string otherPropertyName)
    {
      return new LessThanPropertyParameter(propertyName, otherPropertyName);
    }

    public static NotParameter Not(FilterParameter p)
    {
      return new NotParameter(p);
    }

    public static OrParameter Or(FilterParameter p1, FilterParameter p2)
    {
      return new OrParameter(p1, p2);
    }

    public static OrGroupParameter OrGroup()
    {
      return new OrGroupParameter();
    }

    public static OrGroupParameter OrGroup(IList parms)
    {
      return new OrGroupParameter(parms);
    }

    /// <summary>
    /// The returned parameter carries only the text in Sql and keeps the base Eval, so it passes
    /// every object in a FilteredList.
    /// </summary>
    public static SqlParameter Sql(string sql)
    {
      return new SqlParameter(sql);
    }
  }
}

/*
 * xUnit tests that fix how FilteredList filters items and how each Parameter factory decides a
 * match. Most tests call Matches, which wraps one item and one criterion in a new FilteredList and
 * checks whether the item survives. The shared item five (Name "abc", Low 5) and the True, False
 * and Throws criteria give fixed outcomes, so combining tests can predict results and observe
 * evaluation order.
 */
using System;
using System.Collections;
using Xunit;

namespace TrackIt.Utility.Filter.Tests
{
  public class Item
  {
    public string Name { get; set; }
    public int Low { get; set; }
    public int High { get; set; }
    public object Tag { get; set; }

    public Item(string name, int low, int high = 0, object tag = null)
    {
      Name = name;
      Low = low;
      High = high;
      Tag = tag;
    }
  }

  public class FilterTests
  {
    /// <summary>
    /// Shared by many tests; none of them change its properties, so its Low stays 5.
    /// </summary>
    private static readonly Item five = new Item("abc", 5);

    /// <summary>
    /// True when a FilteredList holding only this item and this criterion returns the item.
    /// </summary>
    private static bool Matches(FilterParameter p, object item)
    {
      // With one item in the list, a count of 1 can only mean that item passed the criterion.
      return new FilteredList(new ArrayList { item }, new ArrayList { p }).Filter().Count == 1;
    }

    /// <summary>
    /// Holds for five because its Low is 5; False fails for five because 6 differs.
    /// </summary>
    private static FilterParameter True { get { return Parameter.Equal("Low", 5); } }
    private static FilterParameter False { get { return Parameter.Equal("Low", 6); } }
    // Evaluating a property the item does not have throws.
    private static FilterParameter Throws { get { return Parameter.Equal("Missing", 1); } }

    #region FilteredList

    [Fact]
    public void Filter_ReturnsItemsMatchingEveryCriterionInOrder_AndLeavesItemsUnchanged()
    {
      // With Low values 1, 5, 3 and 7, "> 2" drops a and "< 7" drops d, leaving b and c in
      // insertion order.
      Item a = new Item("a", 1), b = new Item("b", 5), c = new Item("c", 3), d = new Item("d", 7);
      FilteredList list = new FilteredList();
      foreach (Item i in new[] { a, b, c, d })
        list.Add(i);
      list.AddParameter(Parameter.GreaterThan("Low", 2));
      list.AddParameter(Parameter.LessThan("Low", 7));

      Assert.Equal(new object[] { b, c }, list.Filter());
      // Items still holds all four items, so Filter returns a separate result and does not remove
      // anything from the list.
      Assert.Equal(new object[] { a, b, c, d }, list.Items);
    }

    [Fact]
    public void Filter_WithNoCriteria_ReturnsAll()
    {
      FilteredList list = new FilteredList(new ArrayList { five, new Item("x", 1) }, new ArrayList());

      // With an empty criteria list, no item is excluded.
      Assert.Equal(list.Items, list.Filter());
    }

    [Fact]
    public void Add_AfterItemsSetToNull_StartsNewList()
    {
      FilteredList list = new FilteredList(new ArrayList { new Item("x", 1) }, new ArrayList());
      // Add must create a fresh list when Items is null instead of failing.
      list.Items = null;
      list.Add(five);

      Assert.Equal(new object[] { five }, list.Filter());
    }

    #endregion

    #region Equality

    [Theory]
    [InlineData(5, true)]
    [InlineData(6, false)]
    [InlineData(5L, false)]
    public void Equal_MatchesSameValueOfSameType(object value, bool expected)
    {
      Assert.Equal(expected, Matches(Parameter.Equal("Low", value), five));
    }

    [Fact]
    public void AllEqual_NeedsEveryPair_AndEmptyMatchesAll()
    {
      Assert.True(Matches(Parameter.AllEqual(new Hashtable { { "Low", 5 }, { "Name", "abc" } }), five));
      Assert.False(Matches(Parameter.AllEqual(new Hashtable { { "Low", 5 }, { "Name", "x" } }), five));
      // An empty table has no pair that can fail, so AllEqual matches.
      Assert.True(Matches(Parameter.AllEqual(new Hashtable()), five));
    }

    [Fact]
    public void In_MatchesAnyEntryOfListOrArray_AndEmptyMatchesNothing()
    {
      Assert.True(Matches(Parameter.In("Low", new ArrayList { 1, 5 }), five));
      Assert.True(Matches(Parameter.In("Name", new object[] { "x", "abc" }), five));
      Assert.False(Matches(Parameter.In("Low", new object[] { 1, 2 }), five));
      // An empty In list has no entry that can match, which is the opposite of the empty AllEqual
      // case.
      Assert.False(Matches(Parameter.In("Low", new ArrayList()), five));
    }

    [Theory]
    [InlineData(2, 2, true)]
    [InlineData(2, 3, false)]
    public void EqualProperty_ComparesTwoPropertiesOfOneItem(int low, int high, bool expected)
    {
      // Both values are read from the same item, so no constant is involved.
      Assert.Equal(expected, Matches(Parameter.EqualProperty("Low", "High"), new Item("x", low, high)));
    }

    #endregion

    #region Order

    /// <summary>
    /// Each operator is tried just inside and just outside five's value of 5. The strict operators
    /// fail at 5 itself, and the inclusive ones pass there.
    /// </summary>
    public static TheoryData<FilterParameter, bool> OrderCases = new TheoryData<FilterParameter, bool>
    {
      { Parameter.GreaterThan("Low", 4), true },
      { Parameter.GreaterThan("Low", 5), false },
      { Parameter.GreaterThanEqual("Low", 5), true },
      { Parameter.GreaterThanEqual("Low", 6), false },
      { Parameter.LessThan("Low", 6), true },
      { Parameter.LessThan("Low", 5), false },
      { Parameter.LessThanEqual("Low", 5), true },
      { Parameter.LessThanEqual("Low", 4), false },
    };

    [Theory]
    [MemberData(nameof(OrderCases))]
    public void OrderAgainstValue_AtBoundary(FilterParameter p, bool expected)
    {
      Assert.Equal(expected, Matches(p, five));
    }

    [Theory]
    [InlineData(5, 10, 5, true)]
    [InlineData(5, 10, 10, true)]
    [InlineData(5, 10, 4, false)]
    [InlineData(5, 10, 11, false)]
    [InlineData(10, 5, 7, false)]
    public void Between_IncludesBothBounds(int low, int high, int value, bool expected)
    {
      Assert.Equal(expected, Matches(Parameter.Between("Low", low, high), new Item("x", value)));
    }

    [Theory]
    [InlineData(1, 2, true, true)]
    [InlineData(2, 2, false, true)]
    [InlineData(3, 2, false, false)]
    public void OrderBetweenProperties(int low, int high, bool lessThan, bool lessThanEqual)
    {
      // For Low 2 and High 2, LessThanProperty fails and LessThanEqualProperty passes.
      Item item = new Item("x", low, high);

      Assert.Equal(lessThan, Matches(Parameter.LessThanProperty("Low", "High"), item));
      Assert.Equal(lessThanEqual, Matches(Parameter.LessThanEqualProperty("Low", "High"), item));
    }

    #endregion

    #region Text

    [Theory]
    [InlineData("xaby", true, true)]
    [InlineData("xABy", false, true)]
    [InlineData("xay", false, false)]
    public void Like_IsCaseSensitive_InsensitiveLikeIsNot(string name, bool like, bool insensitive)
    {
      Item item = new Item(name, 0);

      // Like matches a substring anywhere. "xaby" contains "ab", while "xABy" matches only the
      // insensitive form.
      Assert.Equal(like, Matches(Parameter.Like("Name", "ab"), item));
      Assert.Equal(insensitive, Matches(Parameter.InsensitiveLike("Name", "ab"), item));
    }

    [Theory]
    [InlineData("abcd", true, true)]
    [InlineData("ABcd", false, true)]
    [InlineData("xabc", false, false)]
    public void StartsWith_MatchesPrefixOnly(string name, bool sensitive, bool insensitive)
    {
      Item item = new Item(name, 0);

      // "xabc" contains "ab" but not at the start, so both prefix forms reject it.
      Assert.Equal(sensitive, Matches(Parameter.StartsWith("Name", "ab"), item));
      Assert.Equal(insensitive, Matches(Parameter.InsensitiveStartsWith("Name", "ab"), item));
    }

    [Fact]
    public void StartsWith_CarriesPrefixType_NotSubstringType()
    {
      // The Type value keeps the prefix criteria apart from the substring criteria built by Like.
      Assert.Equal(ParameterType.StartsWith, Parameter.StartsWith("Name", "ab").Type);
      Assert.Equal(ParameterType.InsensitiveStartsWith, Parameter.InsensitiveStartsWith("Name", "ab").Type);
    }

    /// <summary>
    /// The four text factories share one behavioural test below.
    /// </summary>
    public static TheoryData<Func<string, string, FilterParameter>> TextFactories =
      new TheoryData<Func<string, string, FilterParameter>>
      {
        (n, v) => Parameter.Like(n, v),
        (n, v) => Parameter.InsensitiveLike(n, v),
        (n, v) => Parameter.StartsWith(n, v),
        (n, v) => Parameter.InsensitiveStartsWith(n, v),
      };

    [Theory]
    [MemberData(nameof(TextFactories))]
    public void Text_TreatsValueLiterally_AndNeverMatchesNonString(Func<string, string, FilterParameter> make)
    {
      // "a.cd" matches but "abcd" does not, so the dot in the value is an ordinary character and
      // not a wildcard.
      Assert.True(Matches(make("Name", "a.c"), new Item("a.cd", 0)));
      Assert.False(Matches(make("Name", "a.c"), new Item("abcd", 0)));
      // An int Tag of 5 is not matched by the text "5". A null Name is rejected without throwing,
      // since an exception would fail the assertion.
      Assert.False(Matches(make("Tag", "5"), new Item("x", 0, 0, 5)));
      Assert.False(Matches(make("Name", "a"), new Item(null, 0)));
    }

    #endregion

    #region Null tests

    [Theory]
    [InlineData(null, true)]
    [InlineData("x", false)]
    public void IsNull_AndIsNotNull(string name, bool isNull)
    {
      Item item = new Item(name, 0);

      // The two null tests always give opposite results for the same item.
      Assert.Equal(isNull, Matches(Parameter.IsNull("Name"), item));
      Assert.Equal(!isNull, Matches(Parameter.IsNotNull("Name"), item));
    }

    #endregion

    #region Combining

    [Fact]
    public void AndOrNot_CombineCriteria()
    {
      // True and False let each operator's result be predicted directly from its inputs.
      Assert.True(Matches(Parameter.And(True, True), five));
      Assert.False(Matches(Parameter.And(True, False), five));
      Assert.True(Matches(Parameter.Or(False, True), five));
      Assert.False(Matches(Parameter.Or(False, False), five));
      Assert.True(Matches(Parameter.Not(False), five));
      Assert.False(Matches(Parameter.Not(True), five));
    }

    [Fact]
    public void Groups_WhenEmpty_AndMatchesAll_OrMatchesNone()
    {
      // An empty AndGroup matches everything and an empty OrGroup matches nothing, as with an
      // empty AND and an empty OR.
      Assert.True(Matches(Parameter.AndGroup(), five));
      Assert.False(Matches(Parameter.OrGroup(), five));
    }

    [Fact]
    public void Groups_TakeChildrenAddedOrHandedIn()
    {
      // The same group object is reused and evaluated again after each AddParameter, so children
      // added later change its result.
      AndGroupParameter and = Parameter.AndGroup();
      and.AddParameter(True);
      Assert.True(Matches(and, five));
      and.AddParameter(False);
      Assert.False(Matches(and, five));

      OrGroupParameter or = Parameter.OrGroup();
      or.AddParameter(False);
      Assert.False(Matches(or, five));
      or.AddParameter(True);
      Assert.True(Matches(or, five));

      // Groups accept their children as a FilterParameterCollection or as an ArrayList.
      Assert.False(Matches(Parameter.AndGroup(new FilterParameterCollection { True, False }), five));
      Assert.True(Matches(Parameter.OrGroup(new ArrayList { False, True }), five));
    }

    [Fact]
    public void And_StopAtFirstFailingChild()
    {
      // Throws fails when evaluated on its own. The next two assertions therefore prove that it is
      // never reached.
      Assert.ThrowsAny<Exception>(() => Matches(Throws, five));

      // Because False comes first, And stops before Throws. With the two children in the other
      // order, the exception would escape.
      Assert.False(Matches(Parameter.And(False, Throws), five));
      Assert.False(Matches(Parameter.AndGroup(new ArrayList { False, Throws }), five));
    }

    #endregion

    #region Sql

    [Fact]
    public void Sql_KeepsText_AndMatchesEveryItem()
    {
      // The SQL text is only stored and exposed through the Sql property.
      SqlParameter sql = Parameter.Sql("Low > 100");

      Assert.Equal("Low > 100", sql.Sql);
      // Five's Low of 5 is not greater than 100, yet the item passes, so in-memory filtering does
      // not evaluate the SQL text.
      Assert.True(Matches(sql, five));
    }

    #endregion
  }
}

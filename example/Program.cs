/*
 * Builds a FilteredList of four tickets, adds two criteria that must both hold, prints the tickets
 * that pass in their original order, and then prints each criterion through its own string form.
 */
using System;
using TrackIt.Utility.Filter;

namespace FilterExample
{
  public class Ticket
  {
    public string Title { get; set; }
    public int Priority { get; set; }
    public string Owner { get; set; }

    public Ticket(string title, int priority, string owner)
    {
      Title = title;
      Priority = priority;
      Owner = owner;
    }
  }

  public static class Program
  {
    public static void Main()
    {
      FilteredList list = new FilteredList();
      list.Add(new Ticket("Printer jam", 2, "ann"));
      list.Add(new Ticket("Server down", 1, null));
      list.Add(new Ticket("New laptop", 4, "bob"));
      list.Add(new Ticket("printer toner", 3, "bob"));

      list.AddParameter(Parameter.LessThanEqual("Priority", 3));
      // This passes only tickets whose title starts with "printer" in any case or that have no
      // owner. Combined with the priority limit, "Printer jam" and "printer toner" pass on title,
      // "Server down" passes on its null owner, and "New laptop" fails at priority 4.
      list.AddParameter(Parameter.Or(Parameter.InsensitiveStartsWith("Title", "printer"), Parameter.IsNull("Owner")));

      // The null-coalescing operator prints "none" for the ticket created with a null owner.
      foreach (Ticket t in list.Filter())
        Console.WriteLine("{0} (priority {1}, owner {2})", t.Title, t.Priority, t.Owner ?? "none");

      foreach (FilterParameter p in list.Parameters)
        Console.WriteLine(p);
    }
  }
}

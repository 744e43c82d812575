using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using Rebex.TerminalEmulation;
namespace ntxuo
{
  /// <summary>
  /// Class representing static list of <see cref="ScriptMatchInfo"/> for
  /// <see cref="ScriptMatch"/>.
  /// </summary>
  internal class ScriptMatchInfoCollection : ICollection<ScriptMatchInfo>
  {
    /// <summary>
    /// Collection of results.
    /// </summary>
    private readonly List<ScriptMatchInfo> items;

    /// <summary>
    /// Returns count of all expects.
    /// </summary>
    public int Count
    {
      get
      {
        return items.Count;
      }
    }

    /// <summary>
    /// Class is read only = false.
    /// </summary>
    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Initializes a new empty collection.
    /// </summary>
    internal ScriptMatchInfoCollection()
    {
      items = new List<ScriptMatchInfo>();
    }

    /// <summary>
    /// Find element by parameters.
    /// </summary>
    public ScriptMatchInfo Find(Predicate<ScriptMatchInfo> match)
    {
      // Returns the default value when no element satisfies the predicate.
      return items.Find(match);
    }

    /// <summary>
    /// Adds an item to the ICollection.
    /// </summary>
    public void Add(ScriptMatchInfo item)
    {
      // Nulls are never stored, so Contains and Remove reject null too instead of returning false.
      if (item == null)
      {
        throw new ArgumentNullException("item");
      }
      items.Add(item);
    }

    /// <summary>
    /// Clears the all elements int the collection.
    /// </summary>
    public void Clear()
    {
      items.Clear();
    }

    /// <summary>
    /// Determines whether the ICollection contains subascripted ScriptEvent
    /// and thier parameters.
    /// </summary>
    public bool ContainsEvent(ScriptEvent scriptEvent)
    {
      if (scriptEvent == null)
      {
        throw new ArgumentNullException("scriptEvent");
      }

      // The probe carries only the event, with a default position and null. Whether it equals a
      // stored entry with another position depends on the equality of ScriptMatchInfo.
      ScriptMatchInfo probe = new ScriptMatchInfo(scriptEvent, default(System.Drawing.Point), null);
      return items.Contains(probe);
    }

    /// <summary>
    /// Determines whether the ICollection contains a specific value.
    /// </summary>
    public bool Contains(ScriptMatchInfo item)
    {
      if (item == null)
      {
        throw new ArgumentNullException("item");
      }
      return items.Contains(item);
    }

    /// <summary>
    /// Removes the first occurrence of a specific object from the ICollection.
    /// </summary>
    public bool Remove(ScriptMatchInfo item)
    {
      if (item == null)
      {
        throw new ArgumentNullException("item");
      }
      return items.Remove(item);
    }

    /// <summary>
    /// Copies the elements of the ICollection to an Array, starting at a particular Array index.
    /// </summary>
    public void CopyTo(ScriptMatchInfo[] array, int arrayIndex)
    {
      if (array == null)
      {
        throw new ArgumentNullException("array", "Array is null.");
      }

      if (arrayIndex < 0)
      {
        throw new ArgumentOutOfRangeException("arrayIndex", "ArrayIndex is less than 0.");
      }

      // Example: with Count = 3 and an array of length 5, arrayIndex 2 fits, while arrayIndex 3
      // needs 6 slots and throws.
      if ((arrayIndex + Count) > array.Length)
      {
        throw new ArgumentException("The number of elements in the source System.Collections.Generic.ICollection<ScriptMatchInfo>" +
                                    "is greater than the available space from arrayIndex to the end of the destination" +
                                    "array.");
      }
      items.CopyTo(array, arrayIndex);
    }

    /// <summary>
    /// Returns an enumerator that iterates through the collection.
    /// </summary>
    public IEnumerator<ScriptMatchInfo> GetEnumerator()
    {
      // This is the list's own enumerator, so changing the collection while enumerating makes it
      // throw InvalidOperationException.
      return items.GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerator that iterates through a collection.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}

/*
 * Wraps a List of ScriptMatchInfo items behind ICollection so that null items are rejected and
 * lookups can be made by predicate or by ScriptEvent. Every member forwards to the same list, so
 * items keep their insertion order and duplicates are allowed.
 */
using System.Collections;
using System.Collections.Generic;
using Rebex.TerminalEmulation;

namespace xrrxl
{
	/// <summary>
	/// Represents a collection of expected replies and their positions in the input stream.
	/// </summary>
	class ScriptMatchCollection : ICollection<ScriptMatchInfo>
	{
		readonly List<ScriptMatchInfo> items;

		public int Count { get { return items.Count; } }
		public bool IsReadOnly { get { return false; } }

		/// <summary>
		/// Ctor.
		/// </summary>
		internal ScriptMatchCollection()
		{
			items = new List<ScriptMatchInfo>();
		}

		/// <summary>
		/// Returns the first item in insertion order that satisfies the predicate, or the default
		/// value when none does.
		/// </summary>
		public ScriptMatchInfo Find(System.Predicate<ScriptMatchInfo> match)
		{
			return items.Find(match);
		}

		public void Add(ScriptMatchInfo item)
		{
			if (item == null)
				throw new System.ArgumentNullException("item");
			items.Add(item);
		}

		public void Clear()
		{
			items.Clear();
		}

		/// <summary>
		/// Builds a probe with the event, an empty Point and null, and relies on List.Contains
		/// using ScriptMatchInfo's equality. It finds an item only if that equality ignores the
		/// position and the third argument.
		/// </summary>
		public bool ContainsEvent(ScriptEvent scriptEvent)
		{
			if (scriptEvent == null)
				throw new System.ArgumentNullException("scriptEvent");
			var ni = new ScriptMatchInfo(scriptEvent, new System.Drawing.Point(), null);
			return items.Contains(ni);
		}

		public bool Contains(ScriptMatchInfo item)
		{
			if (item == null)
				throw new System.ArgumentNullException("item");
			return items.Contains(item);
		}

		public bool Remove(ScriptMatchInfo item)
		{
			if (item == null)
				throw new System.ArgumentNullException("item");
			return items.Remove(item);
		}

		public void CopyTo(ScriptMatchInfo[] array, int arrayIndex)
		{
			if (array == null)
				throw new System.ArgumentNullException("array", @"Array is null.");
			if (arrayIndex < 0)
				throw new System.ArgumentOutOfRangeException("arrayIndex", @"ArrayIndex is less than 0.");
			// Example: with 3 items, a 5-slot array and arrayIndex 3, 3 + 3 > 5 throws before
			// anything is copied.
			if (arrayIndex + Count > array.Length)
				throw new System.ArgumentException("The number of elements in the source System.Collections.Generic.ICollection<ScriptMatchInfo>is greater than the available space from arrayIndex to the end of the destinationarray.");
			items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<ScriptMatchInfo> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}

/*
 * Holds an inclusive range of IMAP message numbers, with its bounds always kept in ascending
 * order, and writes it in the message-set syntax. Ranges compare by lower bound only. A caller can
 * sort a list of ranges and then merge neighbours pairwise with Combine. All spans 1 to
 * Int32.MaxValue and prints its open end as '*'.
 */
using System;
using System.Globalization;

namespace Rebex.Net
{
  /// <summary>
  /// Represents the range of message IDs.
  /// </summary>
  internal class ImapRange : IComparable
  {
    public static readonly ImapRange All = new ImapRange(1, 0x7fffffff);

    uint _from;
    uint _to;

    /// <summary>
    /// Constructs a new instance of <see cref="ImapRange"/> with
    /// specified range.
    /// </summary>
    /// <param name="from">
    /// A lower bound.
    /// </param>
    /// <param name="to">
    /// An upper bound.
    /// </param>
    public ImapRange(uint from, uint to)
    {
      // Swapped arguments are normalized, so (5, 2) becomes 2..5. Every other member relies on
      // _from <= _to.
      _from = Math.Min(from, to);
      _to = Math.Max(from, to);
    }

    /// <summary>
    /// Returns a string representation of the message range.
    /// </summary>
    /// <returns>
    /// A string in format '[from][:to|[,to]]'.
    /// </returns>
    public override string ToString()
    {
      // Traced cases: (3,3) gives "3", (3,4) gives "3,4", (3,9) gives "3:9", and (3,0x7fffffff)
      // gives "3:*".
      if (_from == _to)
        return _from.ToString(CultureInfo.InvariantCulture);
      if (_from == _to - 1)
        return string.Format(CultureInfo.InvariantCulture, "{0},{1}", _from, _to);
      if (_to < 0x7fffffff)
        return string.Format(CultureInfo.InvariantCulture, "{0}:{1}", _from, _to);

      // note: `to' is not allowed to be `*'
      return string.Format(CultureInfo.InvariantCulture, "{0}:*", _from);
    }

    /// <summary>
    /// Determines if the message id belongs to the message range.
    /// </summary>
    /// <param name="id">
    /// Message sequence number or unique id.
    /// </param>
    /// <returns>
    /// <c>true</c> if the id belongs to the range; otherwise <c>false</c>.
    /// </returns>
    public bool Contains(uint id)
    {
      return id >= _from && id <= _to;
    }

    /// <summary>
    /// Combines the range with specified one if they overlap.
    /// <returns>
    /// A combined ImapRange instance if combining succeeds;
    /// otherwise <c>null</c>.
    /// </returns>
    /// </summary>
    public ImapRange Combine(ImapRange range)
    {
      // Only merges a range that starts inside this one or directly after it. Example: 1..5 with
      // 6..9 gives 1..9, and 1..5 with 7..9 gives null. The new lower bound is always this range's
      // _from, so call it on the range with the smaller start.
      if (Contains(range._from) || _to == range._from - 1)
        return new ImapRange(_from, Math.Max(_to, range._to));
      
      return null;
    }

    public bool IsAll
    {
      get { return _from == 1 && _to == 0x7fffffff; }
    }

    public int CompareTo(object obj)
    {
      // The cast throws for anything that is not an ImapRange. Ranges with equal starts compare as
      // equal whatever their upper bounds.
      ImapRange range = (ImapRange)obj;
      return _from.CompareTo(range._from);
    }
  }
}

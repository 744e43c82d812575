using System;

namespace lagni
{
    /// <summary>
    /// Represents a sequence of indexes as used in <b>Imap4</b> commands.
    /// Contains an pair of values, which stands for start and end of the sequence.
    /// </summary>
    internal class ImapSequenceRange : IComparable
    {
        /// <summary>
        /// Determines smaller (beginning) value of the sequence.
        /// </summary>
        private readonly uint start;

        /// <summary>
        /// Determines larger (ending) value of the sequence.
        /// </summary>
        private readonly uint end;

        /// <summary>
        /// Represents the sequence of all possibles indexes from 1 to int32.MaxValue.
        /// </summary>
        public static readonly ImapSequenceRange All = new ImapSequenceRange(1, int.MaxValue);

        /// <summary>
        /// Initializes the range with two given values, sorted.
        /// </summary>
        /// <param name="valueOne">one value</param>
        /// <param name="valueTwo">other value</param>
        public ImapSequenceRange(uint valueOne, uint valueTwo)
        {
            // Arguments may come in either order; storing the smaller one as start keeps start <=
            // end, which ToString, Contains and Merge all rely on.
            start = Math.Min(valueOne, valueTwo);
            end = Math.Max(valueOne, valueTwo);
        }

        /// <summary>
        /// Converts this range to Imap4 string presentation of its content.
        /// </summary>
        /// <returns>string containing values of this sequence, acceptable for Imap4 commands(i.e. 4:*)</returns>
        public override string ToString()
        {
            // A single-number range prints as just that number, in invariant culture so no group
            // separators appear.
            if (start == end)
            {
                return start.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (start == end-1) 
            {
                // Two neighbouring numbers are written as a list, e.g. 4 and 5 become "4,5" rather
                // than "4:5".
                return adgom.gzyuo("{0},{1}", start, end);
            } 
            else if (end < int.MaxValue) 
            {
                return adgom.gzyuo("{0}:{1}", start, end);
            } 
            else 
            {
                // An end of int.MaxValue or above is written as the open end "*", e.g. start 4
                // gives "4:*", so All prints as "1:*".
                return adgom.uaohe("{0}:*", start);
            }
        }

        /// <summary>
        /// Check if given value is in the range of this instance.
        /// </summary>
        /// <param name="value">value to check</param>
        /// <returns>true if value is in range</returns>
        public bool Contains(uint value)
        {
            return ((value >= start) && (value <= end));
        }

        /// <summary>
        /// Collapses this range with a given one in a new one, if there is some fragment of each of them.
        /// </summary>
        /// <param name="range">range</param>
        /// <returns>range representing ranges from when collapse occurs, null otherwise</returns>
        public ImapSequenceRange Merge(ImapSequenceRange range)
        {
            // A range starting right after this one's end counts as touching, e.g. 3:5 with 6:9
            // gives 3:9. Only this range's start is kept, so callers must pass ranges ordered by
            // start.
            if ((this.Contains(range.start)) || (end == (range.start - 1)))
            {
                return new ImapSequenceRange(start, Math.Max(end, range.end));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Checks, if whole range is represented
        /// </summary>
        public bool IsAll
        {
            get
            {
                // Only a range built from exactly 1 and int.MaxValue counts as the whole set, so a
                // wider uint end is not "all".
                return ((start == 1) && (end == int.MaxValue));
            }
        }

        /// <summary>
        /// Checks, if the range reaches the last message ("*")
        /// </summary>
        public bool IsLast
        {
            get { return end >= int.MaxValue; }
        }

        #region IComparable Members

        /// <summary>
        /// Ordering uses start only; two ranges with the same start compare equal whatever their
        /// ends.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Any other object type makes the cast throw instead of returning an ordering.
            ImapSequenceRange temp = (ImapSequenceRange)obj;
            return start.CompareTo(temp.start);
        }

        #endregion
    }
}

/*
 * Represents an inclusive range of unsigned message numbers and prints it in IMAP message-set
 * syntax, where an upper end at or above Int32.MaxValue prints as '*'. Ranges sort by their lower
 * end. Combine merges another range into this one when it overlaps this range or directly follows
 * it.
 */
using System;
using System.Globalization;

namespace Rebex.Net
{
	/// <remarks/>
	internal class ImapRange : IComparable
	{
		/// <remarks/>
		public static readonly ImapRange All = new ImapRange (1, Int32.MaxValue);

		private uint _from, _to;

		/// <remarks/>
		public ImapRange (uint from, uint to)
		{
			// Bounds are normalized, so new ImapRange(7, 3) covers 3 to 7.
			this._from = Math.Min (from, to);
			this._to = Math.Max (from, to);
		}

		/// <remarks/>
		public override string ToString()
		{
			// Example: 5-5 prints "5", 5-6 prints "5,6", 5-MaxValue prints "5:*" and 5-9 prints
			// "5:9".
			if (_from == _to)
				return _from.ToString (CultureInfo.InvariantCulture);
			else if (_from == _to - 1)
				return Rebex.StringUtil.Format ("{0},{1}", _from, _to); // [SECURITY] does not contain user-controlled data
			else if (_to >= Int32.MaxValue)
				return Rebex.StringUtil.Format ("{0}:*", _from); // [SECURITY] does not contain user-controlled data
			else
				return Rebex.StringUtil.Format ("{0}:{1}", _from, _to); // [SECURITY] does not contain user-controlled data
		}

		/// <remarks/>
		public bool Contains (uint id)
		{
			return id >= _from && id <= _to;
		}

		/// <remarks/>
		public ImapRange Combine (ImapRange range)
		{
			// Merges only when the other range starts inside this one or right after its end.
			// Example: 1:5 with 6:9 gives 1:9, 1:5 with 8:9 gives null, and a range starting lower
			// than this one gives null.
			if (!Contains (range._from) && _to != range._from - 1)
				return null;

			return new ImapRange (_from, Math.Max (_to, range._to));
		}

		/// <remarks/>
		public bool IsAll
		{
			get { return (_from == 1 && _to == Int32.MaxValue); }
		}

		/// <remarks/>
		public int CompareTo (object obj)
		{
			ImapRange other = (ImapRange) obj;
			// Only the lower bounds are compared, and the cast throws for an argument that is not
			// an ImapRange.
			return this._from.CompareTo (other._from);
		}
	}
}

/*
 * Holds an inclusive range of message numbers, with the start never above the end, and writes it
 * in IMAP sequence-set syntax. Ranges sort by start alone, and Merge joins a range that starts
 * inside this one or right after it.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class MessageSetRange : IComparable
	{
		const uint Unbounded = int.MaxValue;

		uint _from;
		uint _to;

		public MessageSetRange(uint from, uint to)
		{
			_from = Math.Min(from, to);
			_to = Math.Max(from, to);
		}

		public override string ToString()
		{
			if (_from == _to)
				return _from.ToString(CultureInfo.InvariantCulture);
			if (_from == _to - 1)
				return string.Format(CultureInfo.InvariantCulture, "{0},{1}", _from, _to);
			// An end at or above Unbounded prints as "*", so 5 to Unbounded gives "5:*".
			if (_to < Unbounded)
				return string.Format(CultureInfo.InvariantCulture, "{0}:{1}", _from, _to);

			return string.Format(CultureInfo.InvariantCulture, "{0}:*", _from);
		}

		public bool Contains(uint number)
		{
			return number >= _from && number <= _to;
		}

		public MessageSetRange Merge(MessageSetRange intervalSet)
		{
			// The result keeps this range's start, so it is only right when the argument starts no
			// earlier.
			if (Contains(intervalSet._from) || _to == intervalSet._from - 1)
				return new MessageSetRange(_from, Math.Max(_to, intervalSet._to));

			return null;
		}

		public bool IsAll => _from == 1 && _to == Unbounded;

		public int CompareTo(object obj)
		{
			var other = (MessageSetRange)obj;
			return _from.CompareTo(other._from);
		}

		public static readonly MessageSetRange All = new MessageSetRange(1, Unbounded);
	}
}

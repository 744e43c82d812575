using System;
using System.Collections;

namespace Rebex.Net
{
	/// <summary>
	/// Implements the IComparer interface for Pop3MessageInfos objects.
	/// Provides functionality to sort the Pop3MessageInfos.
	/// </summary>
	public class Pop3MessageInfoComparer : IComparer
	{
		private readonly Pop3MessageInfoComparerType _comparerType;
		private readonly SortingOrder _sortOrder;

		/// <summary>
		/// Initializes a new instance of the Pop3MessageInfoComparer
		/// class by using default sequence number sort type value.
		/// </summary>
		public Pop3MessageInfoComparer()
			: this(Pop3MessageInfoComparerType.SequenceNumber)
		{
		}


		/// <summary>
		/// Initializes a new instance of the Pop3MessageInfoComparer
		/// class by using specified sort type value.
		/// </summary>
		/// <param name="comparerType">Defines the property of the Pop3MessageInfo to sort by.</param>
		public Pop3MessageInfoComparer(Pop3MessageInfoComparerType comparerType)
			: this(comparerType, SortingOrder.Ascending)
		{
		}


		/// <summary>
		/// Initializes a new instance of the Pop3MessageInfoComparer
		/// class by using specified sort type value and sort order.
		/// </summary>
		/// <param name="comparerType">Defines the property of the Pop3MessageInfo to sort by.</param>
		/// <param name="sortOrder">Defines the SortingOrder in which to sort.</param>
		public Pop3MessageInfoComparer(Pop3MessageInfoComparerType comparerType, SortingOrder sortOrder)
		{
			_comparerType = comparerType;
			_sortOrder = sortOrder;
		}

		/// <summary>
		/// Compares Pop3MessageInfo of two Pop3MessageInfo instances in ascending or descending mode.
		/// </summary>
		/// <param name="x">Pop3MessageInfo to compare.</param>
		/// <param name="y">Pop3MessageInfo to compare.</param>
		/// <returns>A negative number, a positive number or 0 if <c>x</c> is less than, greater than or the same as <c>y</c>.</returns>
		public int Compare(object x, object y)
		{
			Pop3MessageInfo msg1, msg2;

			// Descending order is made by swapping the operands before the same comparison.
			switch (_sortOrder)
			{
				case SortingOrder.Ascending:
					msg1 = x as Pop3MessageInfo;
					msg2 = y as Pop3MessageInfo;
					break;

				case SortingOrder.Descending:
					msg1 = y as Pop3MessageInfo;
					msg2 = x as Pop3MessageInfo;
					break;

				default:
					throw new InvalidOperationException(string.Format("Unsupported SortOrder type '{0}'.", _sortOrder));
			}

			// Checked after the swap, so in descending mode the message names the argument the
			// other way round.
			if (msg1 == null) throw new ArgumentException("x is null or not an Pop3MessageInfo object.");
			if (msg2 == null) throw new ArgumentException("y is null or not an Pop3MessageInfo object.");

			switch (_comparerType)
			{
				case Pop3MessageInfoComparerType.From:
					// Ordinal culture-sensitive string comparison of the address lists' text.
					return msg1.From.ToString().CompareTo(msg2.From.ToString());
				case Pop3MessageInfoComparerType.OriginationDate:
					// Compared in UTC so messages from different time zones order by actual
					// instant.
					return msg1.Date.UniversalTime.CompareTo(msg2.Date.UniversalTime);
				case Pop3MessageInfoComparerType.SequenceNumber:
					return msg1.SequenceNumber.CompareTo(msg2.SequenceNumber);
				case Pop3MessageInfoComparerType.Subject:
					// A null Subject on msg1 would throw here.
					return msg1.Subject.CompareTo(msg2.Subject);
				case Pop3MessageInfoComparerType.To:
					return msg1.To.ToString().CompareTo(msg2.To.ToString());
				default:
					throw new InvalidOperationException(string.Format("Unsupported Pop3MessageInfo comparison type '{0}'.", _comparerType));
			}
		}
	}
}

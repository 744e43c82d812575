namespace Rebex.Net
{
	using System;
	using System.Collections;

	using Rebex.Internal;

	/// <summary>
	/// Represents an object comparer used for sorting, searching and similar purposes.
	/// </summary>
	public class ImapMessageInfoComparer : IComparer
	{
		private readonly ImapMessageInfoComparerType comparerType;
		private readonly SortingOrder sortOrder;

		/// <summary>
		/// Creates a new instance of <b>ImapMessageInfoComparer</b> class.
		/// </summary>
		public ImapMessageInfoComparer() : this(ImapMessageInfoComparerType.SequenceNumber)
		{
		}

		/// <summary>
		/// Creates a new instance of <b>ImapMessageInfoComparer</b> class.
		/// </summary>
		/// <param name="comparerType">Comparison target type.</param>
		public ImapMessageInfoComparer(ImapMessageInfoComparerType comparerType) : this(comparerType, SortingOrder.Ascending)
		{
		}

		/// <summary>
		/// Creates a new instance of <b>ImapMessageInfoComparer</b> class.
		/// </summary>
		/// <param name="comparerType">Comparison target type.</param>
		/// <param name="sortOrder">Comparison order.</param>
		public ImapMessageInfoComparer(ImapMessageInfoComparerType comparerType, SortingOrder sortOrder)
		{
			this.comparerType = comparerType;
			this.sortOrder = sortOrder;
		}

		/// <summary>
		/// Compares two <b>ImapMessageInfo</b> objects.
		/// </summary>
		/// <remarks>The <b>Comparer</b> does not check <b>x</b> and <b>y</b> validity.</remarks>
		/// <exception cref="System.InvalidOperationException">Unsupported sort order type</exception>
		public int Compare(object x, object y)
		{
			ImapMessageInfo mX, mY;

			switch (sortOrder)
			{
				case SortingOrder.Ascending: mX = x as ImapMessageInfo; mY = y as ImapMessageInfo; break;
				// Descending order swaps the operands, which reverses every comparison below.
				case SortingOrder.Descending: mX = y as ImapMessageInfo; mY = x as ImapMessageInfo; break;
				default: throw new InvalidOperationException(StringUtil.FormatInvariant("Unsupported SortOrder type '{0}'.", sortOrder));
			}

			// A null or foreign object throws rather than sorting to one end.
			if (mX == null) throw new ArgumentException("x is null or not an ImapMessageInfo object.");
			if (mY == null) throw new ArgumentException("y is null or not an ImapMessageInfo object.");

			switch (comparerType)
			{
				case ImapMessageInfoComparerType.From: 
					// Address and subject comparisons use culture-sensitive string comparison.
					return mX.From.ToString().CompareTo(mY.From.ToString()); // TCHAR:TESTED // not just ASCII
				
				case ImapMessageInfoComparerType.OriginationDate:
					// Dates are compared in UTC so different time zones order correctly; a message
					// with no date here throws a null reference.
					return mX.Date.UniversalTime.CompareTo(mY.Date.UniversalTime);
				
				case ImapMessageInfoComparerType.SequenceNumber:
					return mX.SequenceNumber.CompareTo(mY.SequenceNumber);
				
				case ImapMessageInfoComparerType.ReceivedDate:
					return mX.ReceivedDate.UniversalTime.CompareTo(mY.ReceivedDate.UniversalTime);
				
				case ImapMessageInfoComparerType.Subject:
					return mX.Subject.CompareTo(mY.Subject); // TCHAR:TESTED // not just ASCII
				
				case ImapMessageInfoComparerType.To:
					return mX.To.ToString().CompareTo(mY.To.ToString()); // TCHAR:TESTED // not just ASCII

				default: throw new InvalidOperationException(StringUtil.FormatInvariant("Unsupported ImapMessageInfo comparison type '{0}'.", comparerType));
			}
		}
	}


}

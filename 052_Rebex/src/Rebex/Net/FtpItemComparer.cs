using System;
using System.Collections;

using Rebex.Net;
using Rebex;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <summary>
	/// Compares two <see cref="FtpItem"/> objects and determines their relative order.
	/// </summary>
	/// <remarks>
	/// Instances of this class are commonly used for sorting
	/// <see cref="FtpItem"/>s or <see cref="FtpList"/>.
	/// </remarks>
	/// <seealso cref="Rebex.Net.FtpItem"/>
	public class FtpItemComparer : IComparer
	{
		readonly FtpItemComparerType _comparerType;
		readonly SortingOrder _sortOrder;

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpItemComparer"/>
		/// class and uses the <see cref="Rebex.Net.FtpItemComparerType.Name"/> comparing type.
		/// </summary>
		public FtpItemComparer()
			: this(FtpItemComparerType.Name)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpItemComparer"/>
		/// class and uses the <see cref="Rebex.SortingOrder.Ascending"/> sorting order.
		/// </summary>
		/// <param name="comparerType">Type of comparison.</param>
		public FtpItemComparer(FtpItemComparerType comparerType)
			: this(comparerType, SortingOrder.Ascending)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpItemComparer"/> class.
		/// </summary>
		/// <param name="comparerType">Type of comparison.</param>
		/// <param name="sortOrder">Sorting order.</param>
		public FtpItemComparer(FtpItemComparerType comparerType, SortingOrder sortOrder)
		{
			_comparerType = comparerType;
			_sortOrder = sortOrder;
		}

		/// <summary>
		/// Performs a comparison of two <see cref="FtpItem"/> objects.
		/// It can test for size, date, name or type (file or folder).
		/// </summary>
		/// <param name="x">The first object to compare.</param>
		/// <param name="y">The second object to compare.</param>
		/// <returns>
		/// Less then zero if <paramref name="x"/> is less than <paramref name="y"/>,
		/// zero if <paramref name="x"/> equals to <paramref name="y"/>, and greater than
		/// zero if <paramref name="x"/> is greater than <paramref name="y"/>.</returns>
		public int Compare(object x, object y)
		{
			FtpItem item1;
			FtpItem item2;
			// Descending order is produced by swapping the operands, so each comparison below
			// serves both orders and equal items still compare as 0.
			switch(_sortOrder)
			{
			case SortingOrder.Ascending:
				item1 = x as FtpItem;
				item2 = y as FtpItem;
				break;
			case SortingOrder.Descending:
				item1 = y as FtpItem;
				item2 = x as FtpItem;
				break;
			default:
				// An undefined SortingOrder is not rejected by the constructor. It surfaces only
				// here, on the first comparison.
				throw new InvalidOperationException(string.Format("Unsupported SortOrder type '{0}'.", _sortOrder));
			}

			if(item1 == null) throw new ArgumentException("x is null or not an FtpItem object.");
			if(item2 == null) throw new ArgumentException("y is null or not an FtpItem object.");

			switch(_comparerType)
			{
			case FtpItemComparerType.Size: return item1.Size.CompareTo(item2.Size);
			case FtpItemComparerType.Date: return item1.Modified.CompareTo(item2.Modified);
			// String.CompareTo is culture-sensitive. FtpList's default sort uses ordinal
			// comparison instead, so the two can order the same names differently.
			case FtpItemComparerType.Name: return item1.Name.CompareTo(item2.Name);
			// The file type ordering follows the numeric values of the FtpItemType members.
			case FtpItemComparerType.FileType: return item1.Type.CompareTo(item2.Type);

			default:
				// As with the sort order, an undefined comparison type is detected only when
				// Compare is called.
				throw new InvalidOperationException(string.Format("Unsupported FtpItem comparison type '{0}'.", _comparerType));
			}
		}
	}
}

using System;
using System.Collections;

namespace Rebex.Net
{
	/// <summary>
	/// Implements the IComparer interface. Also implements various comparison 
	/// modes and sorting orders for SFTP items.
	/// </summary>
	public class SftpItemComparer : IComparer
	{
		/// <summary>
		/// Initializes a new instance of the SftpItemComparer class.
		/// </summary>
		/// <remarks>
		/// By default, the new comparer sorts items by their names.
		/// </remarks>
		public SftpItemComparer()
			: this(SftpItemComparerType.Name)
		{
		}

		/// <summary>
		/// Initializes a new instance of the SftpItemComparer class.
		/// </summary>
		/// <param name="comparerType">
		/// Behaviour of the comparer.
		/// </param>
		public SftpItemComparer(SftpItemComparerType comparerType)
			: this(comparerType, SortingOrder.Ascending)
		{
		}

		/// <summary>
		/// Initializes a new instance of the SftpItemComparer class.
		/// </summary>
		/// <param name="comparerType">
		/// Behaviour of the comparer.
		/// </param>
		/// <param name="sortOrder">
		/// Sorting order. This parameter can be omitted.
		/// </param>
		public SftpItemComparer(SftpItemComparerType comparerType, SortingOrder sortOrder)
		{
			_comparerType = comparerType;
			_sortOrder = sortOrder;
		}

		/// <summary>
		/// Compares two objects.
		/// </summary>
		/// <param name="x">
		/// The left-side object in the comparison.
		/// </param>
		/// <param name="y">
		/// The right-side object in the comparison.
		/// </param>
		/// <returns>
		/// An integer that indicates the one's relation to the other one, as follows:
		/// <list type="table">
		/// <listheader>
		/// <term>Value</term>
		/// <description>Meaning</description>
		/// </listheader>
		/// <item>
		/// <term>n &lt; 0</term>
		/// <description>
		/// x is less than y.
		/// </description>
		/// </item>
		/// <item>
		/// <term>n = 0</term>
		/// <description>
		/// x equals to y.
		/// </description>
		/// </item>
		/// <item>
		/// <term>n &gt; 0</term>
		/// <description>
		/// x is greater than y.
		/// </description>
		/// </item>
		/// </list>
		/// </returns>
		public int Compare(object x, object y)
		{
			SftpItem item1, item2;

			// Descending order is done by swapping the operands before comparing, so each
			// comparison case below stays the same.
			switch (_sortOrder)
			{
				case SortingOrder.Ascending:
					item1 = x as SftpItem;
					item2 = y as SftpItem;
					break;

				case SortingOrder.Descending:
					item1 = y as SftpItem;
					item2 = x as SftpItem;
					break;

				default:
					throw new InvalidOperationException(string.Format("Unsupported SortOrder type '{0}'.", _sortOrder));
			}

			// Because of the swap, in descending mode this message refers to y even though it
			// names x.
			if (item1 == null)
				throw new ArgumentException("x is null or not an SftpItem object.");

			if (item2 == null)
				throw new ArgumentException("y is null or not an SftpItem object.");

			switch (_comparerType)
			{
				case SftpItemComparerType.Size:
					return item1.Size.CompareTo(item2.Size);

				case SftpItemComparerType.DateCreated:
					return item1.Created.CompareTo(item2.Created);

				case SftpItemComparerType.DateModified:
					return item1.Modified.CompareTo(item2.Modified);

				case SftpItemComparerType.DateAccessed:
					return item1.Accessed.CompareTo(item2.Accessed);

				case SftpItemComparerType.Name:
					// Name.CompareTo uses the current culture, like string.Compare.
					return item1.Name.CompareTo(item2.Name);

				case SftpItemComparerType.FileType:
					// Sorting by type follows the numeric enum values, for example Directory
					// 0x4000 before RegularFile 0x8000.
					return item1.Type.CompareTo(item2.Type);

				default:
					throw new InvalidOperationException(string.Format("Unsupported FtpItem comparison type '{0}'.", _comparerType));
			}
		}

		private readonly SftpItemComparerType _comparerType;
		private readonly SortingOrder _sortOrder;
	}
}

using System;
using System.Collections;

using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Compares two <see cref="ImapMessageInfo"/> objects.
	/// </summary>
	/// <example>
	/// <code>
	/// using System;
	/// using System.Collections;
	/// using System.Text;
	/// using Rebex.Net;
	/// 
	/// class Example
	/// {
	/// 	static void Main()
	/// 	{
	/// 		ImapClient client = new ImapClient();
	/// 		try
	/// 		{
	/// 			// connect and log in
	/// 			client.Connect("imap.server.example");
	/// 			client.Login("user", "password");
	/// 
	/// 			// get all messages in Inbox and sort by date (searching by caseinsensitive subject)
	/// 			string query = ImapSearchQuery.HeaderContains("Subject", "MyCaseInsensitiveSubject").ToString();
	/// 			System.DateTime sinceDate = DateTime.Now.AddHours(-2);
	/// 			
	/// 			Console.WriteLine("Listing messages where subject contains 'MyCaseInsensitiveSubject' and received in last 2 hours");
	/// 			ImapMessageCollection messages = client.GetMessageList(new ImapMessageSet("1:*"), ImapListFields.Standard, query, sinceDate);
	/// 			
	/// 			ArrayList msgList = new ArrayList(messages);
	/// 			msgList.Sort(new ImapMessageInfoComparer(ImapMessageInfoComparerType.OriginationDate, SortingOrder.Descending));
	/// 
	/// 			// display message info and structure
	/// 			foreach (ImapMessageInfo message in msgList)
	/// 			{
	/// 				Console.WriteLine("---------------------------");
	/// 				Console.WriteLine("Message UID:      " + message.UniqueId);
	/// 				Console.WriteLine("Message Subject:    " + message.Subject);
	/// 				Console.WriteLine("Message Date:  " + message.Date);
	/// 			}
	/// 
	/// 		}
	/// 		catch (Rebex.Net.ImapException ex)
	/// 		{
	/// 			// display exception message
	/// 			Console.WriteLine(ex.Message);
	/// 		}
	/// 		finally
	/// 		{
	/// 			// disconnect and dispose
	/// 			client.Dispose();
	/// 		}
	/// 	}
	/// }
	/// </code>
	/// </example>
	public class ImapMessageInfoComparer : IComparer
	{
		/// <summary>
		/// Private member variables.
		/// </summary>
		private readonly ImapMessageInfoComparerType _comparerType;
		private readonly SortingOrder _sortOrder;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapMessageInfoComparer"/> class using the default comparison type and sort order.
		/// </summary>
		public ImapMessageInfoComparer() : this(ImapMessageInfoComparerType.SequenceNumber)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapMessageInfoComparer"/> class using the specified comparison type and default sort order.
		/// </summary>
		/// <param name="comparerType">A <see cref="ImapMessageInfoComparerType"/> constant.</param>
		public ImapMessageInfoComparer(ImapMessageInfoComparerType comparerType) : this(comparerType, SortingOrder.Ascending)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapMessageInfoComparer"/> class using the specified comparison type and sort order.
		/// </summary>
		/// <param name="comparerType">A <see cref="ImapMessageInfoComparerType"/> constant.</param>
		/// <param name="sortOrder">A <see cref="SortingOrder"/> constant.</param>
		public ImapMessageInfoComparer(ImapMessageInfoComparerType comparerType, SortingOrder sortOrder)
		{
			_comparerType = comparerType;
			_sortOrder = sortOrder;
		}

		/// <summary>
		/// Compares two objects according to the specified comparison type and sort order.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns>a signed integer indicating whether x should precede or follow y in the sort order</returns>
		public int Compare(object x, object y)
		{
			ImapMessageInfo msg1;
			ImapMessageInfo msg2;
			// Descending order swaps the two arguments instead of negating the result, so each
			// comparison below is written once and serves both orders.
			switch (_sortOrder)
			{
				case SortingOrder.Ascending:
					msg1 = x as ImapMessageInfo;
					msg2 = y as ImapMessageInfo;
					break;
				case SortingOrder.Descending:
					msg1 = y as ImapMessageInfo;
					msg2 = x as ImapMessageInfo;
					break;
				default:
					throw new InvalidOperationException(string.Format("Unsupported SortOrder type '{0}'.", _sortOrder));
			}

			// After a swap, msg1 comes from y, so these messages can name the wrong argument in
			// descending order.
			if (msg1 == null)
				throw new ArgumentException("x is null or not an ImapMessageInfo object.");
			if (msg2 == null)
				throw new ArgumentException("y is null or not an ImapMessageInfo object.");

			switch (_comparerType)
			{
				case ImapMessageInfoComparerType.From:
					// Addresses are compared by their string form with culture-sensitive
					// CompareTo, so the order can depend on the current culture.
					return msg1.From.ToString().CompareTo(msg2.From.ToString());
				case ImapMessageInfoComparerType.OriginationDate:
					// Dates are compared in UTC so that messages sent from different time zones
					// sort by the actual moment.
					var originDate = msg1.Date.UniversalTime;
					return originDate.CompareTo(msg2.Date.UniversalTime);
				case ImapMessageInfoComparerType.SequenceNumber:
					return msg1.SequenceNumber.CompareTo(msg2.SequenceNumber);
				case ImapMessageInfoComparerType.ReceivedDate:
					return msg1.ReceivedDate.UniversalTime.CompareTo(msg2.ReceivedDate.UniversalTime);
				case ImapMessageInfoComparerType.Subject:
					// Subject is compared with culture-sensitive string CompareTo; a null subject
					// on msg1 throws.
					return msg1.Subject.CompareTo(msg2.Subject);
				case ImapMessageInfoComparerType.To:
					return msg1.To.ToString().CompareTo(msg2.To.ToString());
				default:
					throw new InvalidOperationException(string.Format("Unsupported ImapMessageInfo comparison type '{0}'.", _comparerType));
			}
		}
	}
}

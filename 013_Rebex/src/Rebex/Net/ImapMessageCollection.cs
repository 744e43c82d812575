// Written from its callers (013's Imap: FillMessageList, RemoveFilteredMessage and the message lists that
// GetMessageList and Search return): the list of ImapMessageInfo that FETCH responses fill, item by item.
namespace Rebex.Net
{
	using System;
	using System.Collections;

	/// <summary>
	/// Represents a list of <see cref="ImapMessageInfo"/> objects.
	/// </summary>
	[Serializable]
	public sealed class ImapMessageCollection : IEnumerable
	{
		private readonly ArrayList list = new ArrayList();

		/// <summary>
		/// Gets the number of messages in the list.
		/// </summary>
		public int Count
		{
			get { return list.Count; }
		}

		/// <summary>
		/// Gets the message at the specified index.
		/// </summary>
		public ImapMessageInfo this[int index]
		{
			get { return (ImapMessageInfo)list[index]; }
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		/// <summary>
		/// Returns the message with the specified sequence number, or null.
		/// </summary>
		public ImapMessageInfo Find(int sequenceNumber)
		{
			foreach (ImapMessageInfo info in list)
				if (info.SequenceNumber == sequenceNumber)
					return info;
			return null;
		}

		/// <summary>
		/// Returns the message with the specified unique ID, or null.
		/// </summary>
		public ImapMessageInfo Find(string uniqueId)
		{
			foreach (ImapMessageInfo info in list)
				if (info.UniqueId == uniqueId)
					return info;
			return null;
		}

		/// <summary>
		/// Removes the message from the list.
		/// </summary>
		public void Remove(ImapMessageInfo info)
		{
			list.Remove(info);
		}

		// registers a message known by its sequence number (a null key only registers it), then stores one FETCH item
		internal void AddOrUpdateBySequenceNumber(int sequenceNumber, string key, object value, ImapListFields fields, bool ignoreUnparsableHeaders)
		{
			ImapMessageInfo info = Find(sequenceNumber);
			if (info == null)
			{
				info = new ImapMessageInfo(sequenceNumber, fields);
				list.Add(info);
			}
			SetItem(info, key, value, fields, ignoreUnparsableHeaders);
		}

		// the same for a message known by its unique ID (UIDONLY's UIDFETCH lines)
		internal void AddOrUpdateByUniqueId(string uniqueId, string key, object value, ImapListFields fields, bool ignoreUnparsableHeaders)
		{
			ImapMessageInfo info = Find(uniqueId);
			if (info == null)
			{
				info = new ImapMessageInfo(uniqueId, fields);
				list.Add(info);
			}
			SetItem(info, key, value, fields, ignoreUnparsableHeaders);
		}

		private static void SetItem(ImapMessageInfo info, string key, object value, ImapListFields fields, bool ignoreUnparsableHeaders)
		{
			if (key == null)
				return;

			// the raw message is kept when it was asked for; headers are parsed when the full headers were
			bool storeRaw = (fields & ImapListFieldsExt.RawMessage) != 0;
			bool parseHeaders = (fields & ImapListFields.FullHeaders) == ImapListFields.FullHeaders || fields == ImapListFields.MessageStructure;
			info.SetFieldContent(key, value, storeRaw, parseHeaders, ignoreUnparsableHeaders);
		}
	}
}

using System;
using System.Globalization;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Represents the IMAP Folder.
	/// </summary>
	/// <remarks>
	/// <para>Use <see cref="Imap.SelectFolder(string)"/> or <see cref="Imap.ExamineFolder(string)"/> to
	/// make folder 'current'. <see cref="Imap.CurrentFolder"/> property returns an
	/// <see cref="ImapFolder"/> object. Use <see cref="Imap.GetFolderList()"/>
	/// to get an <see cref="ImapFolderCollection"/> of user available folders.
	/// </para>
	///  <para>
	/// An <see cref="ImapFolder"/> instance can be obtained from following:
	/// </para>
	/// <list type="bullet"><item>
	///  active folder: <see cref="Imap.CurrentFolder"/>
	/// </item><item>
	///  folder list: <see cref="ImapFolder"/>
	/// </item><item>
	///  individual folder: <see cref="Imap.Status"/>
	/// </item></list>
	/// </remarks>
	public class ImapFolder
	{
		/// <summary>
		/// Bit values from folder-list attributes; several can be set together, such as Marked and
		/// HasChildren.
		/// </summary>
		[Flags]
		private enum FolderType
		{
			None = 0,
			NoInferiors = 1,
			NoSelect = 2,
			Marked = 4,
			NotMarked = 8,
			HasChildren = 16,
			HasNoChildren = 32,
		}

		#region IMAP4rev1 Response Parser

		internal static ImapFolder Parse(lagni.ResponseList result, string command)
		{
			// A folder-list reply needs attributes, delimiter and name at indexes 0, 1 and 2.
			if (result.Count < 3)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			string delimiter = result.GetString(1);
			string folder = result.GetString(2);    // folder name

			// A missing delimiter falls back to "/", so Delimiter does not throw for folders
			// parsed here.
			if (delimiter == null)
				delimiter = "/";

			if (folder == null)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			// The name is decoded before the inbox comparison, so the check sees the decoded name.
			folder = lagni.ImapStringTools.DecodeFolderName(folder);

			ImapFolder parsedFolder = new ImapFolder(folder, false, false);
			parsedFolder._delimiter = delimiter;

			// Inbox is matched case-insensitively, so "INBOX" and "inbox" both get the purpose
			// "Inbox".
			if (string.Compare(folder, "inbox", true, CultureInfo.InvariantCulture) == 0)
				parsedFolder._purpose = "Inbox";

			lagni.ResponseList 
				attributes = result.GetItem(0) as lagni.ResponseList;
			// Without an attribute list the folder keeps no type bits, so it counts as selectable
			// and able to contain inferiors.
			if (attributes == null)
				return parsedFolder;

			for (int ij = 0; ij < attributes.Count; ij++)
			{
				string prop = attributes.GetString(ij);

				// Attributes that are not strings are skipped rather than failing the whole reply.
				if (prop == null)
					continue;										

				// Attributes are compared in lower case with the invariant culture, so
				// "\HasChildren" and "\haschildren" match alike.
				switch (prop.ToLower(System.Globalization.CultureInfo.InvariantCulture))
				{
					case "\\hasnochildren":
						parsedFolder._type |= FolderType.HasNoChildren;
						break;

					case "\\haschildren":
						parsedFolder._type |= FolderType.HasChildren;
						break;

					case "\\noinferiors":
						parsedFolder._type |= FolderType.NoInferiors;
						break;

					case "\\noselect":
						parsedFolder._type |= FolderType.NoSelect;
						break;

					case "\\marked":
						parsedFolder._type |= FolderType.Marked;
						break;

					case "\\unmarked":
						parsedFolder._type |= FolderType.NotMarked;
						break;

					case "\\inbox":
						// The \Inbox attribute renames the folder to "Inbox" whatever name the
						// server sent.
						parsedFolder._folder = "Inbox";
						// Purpose comes from the attribute without its backslash, in the server's
						// casing, and only for XLIST replies.
						if (command == "XLIST") parsedFolder._purpose = prop.Substring(1);
						break;

					case "\\allmail":
					case "\\drafts":
					case "\\sent":
					case "\\spam":
					case "\\starred":
					case "\\trash":
						if (command == "XLIST") parsedFolder._purpose = prop.Substring(1);
						break;
				}
			}

			return parsedFolder;
		}

		#endregion // IMAP4rev1 Response Parser

		#region STATUS Response Parser

		internal static ImapFolder ParseStatus(string folderName, lagni.ResponseList list)
		{
			// A STATUS reply needs the name at index 0 and the value list at index 1.
			if (list.Count < 2)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			ImapFolder folder = new ImapFolder(folderName, false, false);
			lagni.ResponseList values = list.GetItem(1) as lagni.ResponseList;

			if (values == null)
				return folder;

			// Values come in key/value pairs; a trailing key without a value is skipped by
			// stopping at Count - 1.
			for (int i = 0; i < (values.Count - 1); i += 2)
			{
				string key = values.GetString(i);
				string value = values.GetString(i + 1);

				if (key != null && value != null)
					folder.FolderNotification(key, value, "STATUS");
			}

			return folder;
		}

		#endregion // STATUS Response Parser

		#region FLAGS Response Parser
		/// <summary>
		/// Interprets FLAGS and PERMANENTFLAGS response codes.
		/// </summary>
		/// <param name="command">Response code name.</param>
		/// <param name="flags">Response code value.</param>
		internal void ParseFlags(string command, ImapMessageFlags flags)
		{
			// Other code names are ignored and leave both flag sets as they were.
			switch (command)
			{
				case "FLAGS":
					_flags = flags;
					break;
				case "PERMANENTFLAGS":
					_permanentFlags = flags;
					break;
			}
		}
		#endregion // FLAGS Response Parser

		#region Notification Event Handlers

		/// <summary>
		/// Interprets MESSAGES, EXISTS, RECENT, UNSEEN, UIDNEXT, UIDVALIDITY and EXPUNGE notifications.
		/// </summary>
		/// <param name="command">Notification name.</param>
		/// <param name="value">Notification value.</param>
		/// <param name="kind">Kind of the response carrying the notification.</param>
		internal void FolderNotification(string command, string value, string kind)
		{
			// Names are matched upper-case with the invariant culture; unknown names are ignored.
			switch (command.ToUpper(CultureInfo.InvariantCulture))
			{
				case "MESSAGES":
				case "EXISTS": 
					// MESSAGES and EXISTS both set the total; an unparsable value resets it to 0.
					_countMessage = lagni.ImapStringTools.ParseInt(value, 0);
					break;

				case "UNSEEN":
					// In a STATUS reply UNSEEN is a count; elsewhere it is the first unseen
					// sequence number.
					if (kind == "STATUS")
						_unseenCount = lagni.ImapStringTools.ParseInt(value, 0);
					else
						_firstUnseen = lagni.ImapStringTools.ParseInt(value, 0);
					break;

				case "RECENT":
					_countRecent = lagni.ImapStringTools.ParseInt(value, 0);
					break;

				case "UIDNEXT":
					_UIDNext = lagni.ImapStringTools.ParseUInt(value, 0);
					break;

				case "UIDVALIDITY":
					_UIDValidity = lagni.ImapStringTools.ParseUInt(value, 0);
					break;

				case "EXPUNGE":
					// An unparsable number defaults to int.MaxValue, which never passes the check
					// below, so the count is left alone.
					int i = lagni.ImapStringTools.ParseInt(value, int.MaxValue);

					// Only numbers of messages there (1 to the current count) decrement it, so the
					// count never goes below zero.
					if (i <= _countMessage)
						_countMessage--;
					break;
			}
		}
		#endregion // Notification Event Handlers

		#region Get Status
		internal void NotifyStatusChanged(lagni.ResponseList list)
		{
			// The status is parsed with this folder's own name, and only the unseen count is taken
			// from it.
			ImapFolder status = ParseStatus(_folder, list);
			_unseenCount = status.NotSeenMessageCount;
		}
		#endregion // Get Status

		#region Folder class definition

		private string _folder;
		private ImapFolder.FolderType _type;

		private int _countMessage;
		private int _countRecent;
		private uint _UIDNext;
		private uint _UIDValidity;
		private int _firstUnseen;
		private int _unseenCount;

		private bool _hasFlags;
		/// <summary>
		/// The default is overwritten by every constructor call, so it never takes effect.
		/// </summary>
		private bool _readOnly = true;

		private ImapMessageFlags _flags;
		/// <summary>
		/// Used until a PERMANENTFLAGS code replaces it.
		/// </summary>
		private ImapMessageFlags _permanentFlags = ImapMessageFlags.Seen | ImapMessageFlags.Answered | ImapMessageFlags.Flagged | ImapMessageFlags.Deleted | ImapMessageFlags.Draft | ImapMessageFlags.Recent;

		private string _delimiter;
		private string _purpose;

		internal ImapFolder(string folderName, bool readOnly, bool hasFlags)
		{
			this._folder = folderName;
			this._readOnly = readOnly;
			this._hasFlags = hasFlags;
		}
		#endregion // Folder class definition

		/// <summary>
		/// Represents the set of flags that can be changed permanently in this folder.
		/// </summary>
		/// <exception cref="InvalidOperationException">Any property was accessed when <see cref="ImapFolder"/> object was not
		/// received from a <see cref="Imap.CurrentFolder"/> property.</exception>
		public ImapMessageFlags PermanentFlags
		{
			get
			{
				// The flag sets are meaningful only for instances built with hasFlags set.
				if (!_hasFlags)
					throw new InvalidOperationException("SupportedFlags and PermanentFlags properties are only available in ImapFolder "
						+ "object returned by Imap.CurrentFolder property.");

				return _permanentFlags;
			}
		}

		/// <summary>
		/// Represents the set of flags that can be defined in messages in this folder.
		/// </summary>
		/// <exception cref="InvalidOperationException">Any property was accessed when <see cref="ImapFolder"/> object was not
		/// received from a <see cref="Imap.CurrentFolder"/> property.</exception>
		public ImapMessageFlags SupportedFlags
		{
			get
			{
				if (!_hasFlags)
					throw new InvalidOperationException("SupportedFlags and PermanentFlags properties are only available in ImapFolder "
						+ "object returned by Imap.CurrentFolder property.");

				return _flags;
			}
		}

		/// <summary>
		/// True if folder was opened with <see cref="Imap.ExamineFolder(string)"/> method.
		/// <para>
		/// If the folder is not read-only, it is possible to change the permanent state
		/// of message's flags.
		/// </para>
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
		}

		/// <summary>
		/// Tests whether folder is ok for putting it to the 'folder suggestions'.
		/// </summary>
		public bool IsInteresting
		{
			get
			{
				// A folder is interesting when it has recent messages or the server marked it.
				return (_countRecent > 0 || (_type & FolderType.Marked) != 0);
			}
		}

		/// <summary>
		/// Tests whether the folder can be selected.
		/// </summary>
		public bool IsSelectable
		{
			get
			{
				return ((_type & FolderType.NoSelect) == 0);
			}
		}

		/// <summary>
		/// Tests whether the folder can contain inferiors.
		/// </summary>
		public bool CanContainInferiors
		{
			get
			{
				return ((_type & FolderType.NoInferiors) == 0);
			}
		}

		/// <summary>
		/// Returns number of messages in the same folder (sequence numbers
		/// are ranging from 1 to this number).
		/// </summary>
		public int TotalMessageCount
		{
			get
			{
				return _countMessage;
			}
		}

		/// <summary>
		/// Returns number of messages recently delivered in the folder.
		/// </summary>
		public int RecentMessageCount
		{
			get
			{
				// Capped by the total so an out-of-date recent count never exceeds it: 5 recent in
				// 3 messages gives 3.
				return Math.Min(_countRecent, _countMessage);
			}
		}

		/// <summary>
		/// Returns sequence number of the messages that is unseen
		/// and its sequence number is lower than other messages.
		/// </summary>
		public int FirstUnseenMessageNumber
		{
			get
			{
				// Zero or negative means no first unseen number was reported.
				if (_firstUnseen <= 0)
					return 0;

				// Capped by the total: first unseen 12 in a folder of 10 gives 10.
				return Math.Min(_countMessage, this._firstUnseen);
			}
		}

		/// <summary>
		/// Returns number of messages that are not see.
		/// </summary>
		public int NotSeenMessageCount
		{
			get
			{
				// A count from a STATUS reply wins over an estimate from the first unseen number.
				if (_unseenCount > 0)
					return _unseenCount;

				if (_firstUnseen <= 0)
					return 0;

				// Assumes every message from the first unseen on is unseen: 10 messages with first
				// unseen 4 gives 7.
				return Math.Max(0, _countMessage - _firstUnseen + 1);
			}
		}

		/// <summary>
		/// Returns the UID of the next message in this folder.
		/// The corresponding sequence number may not exist, but server
		/// assures that it was or will be the next message delivered
		/// to this folder.
		/// </summary>
		public string NextUniqueId
		{
			get
			{
				// Zero means the value was missing or did not parse, so no identifier is formed.
				if (_UIDNext == 0)
					return null;

				if (_UIDValidity == 0)
					return null;

				return ImapMessageSet.EncodeUniqueId(this._UIDValidity, this._UIDNext);
			}
		}

		/// <summary>
		/// Returns the UID validity value.
		/// </summary>
		public long ValidityId
		{
			get
			{
				return (long)_UIDValidity;
			}
		}

		/// <summary>
		/// Folder name for given ImapSession.
		/// </summary>
		public string Name
		{
			get
			{
				return _folder;
			}
		}

		/// <summary>
		/// Get folder delimiter.
		/// </summary>
		/// <remarks>
		/// Folder delimiter is available only when the <see cref="ImapFolder"/> is a part of <see cref="ImapFolderCollection"/>
		/// returned by <see cref="Imap.GetFolderList()"/> method.
		/// </remarks>
		/// <seealso cref="Imap.GetFolderList()"/>
		/// <seealso cref="Imap.ListFolders(string)"/>
		/// <exception cref="InvalidOperationException">The property is not available when the <see cref="ImapFolder"/> is not a part of <see cref="ImapFolderCollection"/></exception>
		public string Delimiter
		{
			get
			{
				// Only folders parsed from a folder-list reply get a delimiter.
				if (_delimiter == null)
					throw new InvalidOperationException("Delimiter is only available in ImapFolder objects returned by a call to Imap.GetFolderList.");

				return _delimiter;
			}
		}

		/// <summary>
		/// Gets folder purpose
		/// </summary>
		public string Purpose
		{
			get { return _purpose; }
		}
	}
}

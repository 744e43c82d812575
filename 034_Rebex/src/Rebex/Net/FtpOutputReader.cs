using Rebex;

using System;

namespace Rebex.Net
{
	#region class FtpOutputReader

	/// <exclude/>
	//
	// Receives the lines of a listing and produces an FtpList containing FtpItems.
	//
	internal class FtpOutputReader : PVO
	{
		#region fields

		private string					pendingLine;
		private FtpItem					pendingItem;

		private readonly Ftp			session;
		private readonly Rebex.IO.NQ	operation;
		private readonly FtpList		list;
		private readonly FtpListingType	listingType;

		#endregion

		#region constructors

		//
		// constructor
		//
		// list: list to store parsed items into.
		// listingType: listing type used to parse the lines.
		//
		public FtpOutputReader(FtpList list, FtpListingType listingType) : base(null, FtpListingType.List, null)
		{
			this.list = list;
			this.listingType = listingType;
		}

		//
		// constructor
		//
		// list: list to store parsed items into.
		// listingType: listing type used to parse the lines.
		// session: owning ftp session
		// operation: operation for progress notifications
		public FtpOutputReader(FtpList list, FtpListingType listingType, Ftp session, Rebex.IO.NQ operation) : base(session, listingType, null)
		{
			this.list = list;
			this.listingType = listingType;
			this.session = session;
			this.operation = operation;
		}

		#endregion

		#region parser core

		// processes the item found
		private void ProcessItem(string line, FtpItem file)
		{
			// When MQ returns false, the pending fields are left untouched and the item is
			// dropped.
			if (!MQ(ref line, ref file))
			{
				return;
			}

			if (file != null)
			{
				// Duplicates are matched by path but reported by name; with SkipDuplicateItems the
				// later entry is dropped and the first one kept.
				if (list.Contains(file.Path))
				{
					// skip the duplicate item:
					if (session != null)
						session.SV(LogLevel.Info, "Info", "Duplicate item encountered: '{0}'.", file.Path);

					if (session == null || !session.Settings.SkipDuplicateItems)
					{
						throw new FtpException(MG.QQ("Duplicate item '{0}' encountered.", file.Name), FtpExceptionStatus.ServerProtocolViolation);
					}
				}
				else
				{
					list.Add(file);

					// Totals are updated only for single operations; directories are never
					// counted, and a length of zero or less adds no bytes.
					if (operation != null && operation.IsForSingleOperation)
					{
						if (!file.IsDirectory)
						{
							operation.FilesTotal++;
							if (file.Length > 0)
								operation.BytesTotal += file.Length;
						}
					}
				}
			}

			pendingLine = null;
			pendingItem = null;
		}

		//
		// B
		//
		// Parses a line of LIST output.
		//
		public override void B(string line)
		{
			// Empty lines are ignored and leave any held-back line pending.
			if (line.Length == 0)
			{
				return;
			}

			FtpItem file;

			// A held-back line is always resolved here, either joined with this line or processed
			// alone, so at most one line is pending at a time.
			if (pendingLine != null)
			{
				// a line starting with a space may be the continuation of the cached line
				if (line.Length > 0 && line[0] == ' ')
				{
					// check, if this is a symbolic link
					string fullLine = pendingLine + line;
					file = FtpItem.YQ(fullLine, session == null ? null : session.Settings);
					// The joined line is used only when it parses as a link; any other result
					// falls through and the held-back line is processed on its own.
					if (file != null && file.ItemType == LVO.U)
					{
						// yes (the combined info line & filename makes a valid symlink >> use whole line)
						ProcessItem(fullLine, file);
						pendingItem = null;
						pendingLine = null;
						return;
					}
				}

				// it is not, process the cached line on its own
				ProcessItem(pendingLine, pendingItem);
				pendingItem = null;
				pendingLine = null;
			}

			// get a new instance of the Ftp item
			file = FtpItem.YQ(line, listingType, session == null ? null : session.Settings);

			if (file != null)
			{
				if (listingType == FtpListingType.List && file.ItemType == default(LVO))
				{
					// 'drw-rw---- 2 admin 7 Mar 17 10:13 tmp;124443'
					int semic = line.IndexOf(';');
					// A ';' at position 0 is not treated as a possible split; only a later ';'
					// defers the line until the next call decides whether it is complete.
					if (semic > 0)
					{
						// may be inconsistent output >> keep it as is and check in the next round
						pendingLine = line;
						pendingItem = file;
						return;
					}
				}

				ProcessItem(line, file);
				pendingLine = null;
				pendingItem = null;
			}
		}

		#endregion
	}
	#endregion
}

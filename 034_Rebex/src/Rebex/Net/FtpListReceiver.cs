using System;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Buffers one listing line at a time so an item split over two lines can be parsed as one;
	/// duplicates by path are rejected unless SkipDuplicateItems is set.
	/// </summary>
	internal class FtpListReceiver : FtpRawListReceiver
	{
		private readonly Ftp _ftp;
		private readonly BatchInfo _info;
		private readonly FtpList _list;
		private readonly FtpListingType _type;

		private string _lastLine;
		private FtpItem _lastItem;

		/// <summary>
		/// Creates LIST receiver.
		/// </summary>
		public FtpListReceiver(FtpList list, FtpListingType type)
			: base(null, FtpListingType.List, null)
		{
			_list = list;
			_type = type;
		}

		/// <summary>
		/// Creates LIST receiver.
		/// </summary>
		public FtpListReceiver(FtpList list, FtpListingType type, Ftp ftp, BatchInfo info)
			: base(ftp, type, null)
		{
			_list = list;
			_type = type;
			_ftp = ftp;
			_info = info;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// A line still held back has no continuation after the stream ends.
			if (disposing && _lastLine != null)
				Add(_lastLine, _lastItem);
		}

		private void Add(string rawLine, FtpItem item)
		{
			if (!PreAdd(ref rawLine, ref item))
				return;

			// finally, add the item
			if (item != null)
			{
				// check for duplicates
				if (_list.Contains(item.Path))
				{
					// NLST reports DIR_NAME if a directory is not empty
					// NLST ITEM_NAME otherwise
					// -and- some servers indeed *do* report duplicates
					if (_ftp != null)
						_ftp.Log(LogLevel.Info, "Info", "Duplicate item encountered: '{0}'.", item.Path);

					// Without an Ftp instance there are no settings, so a duplicate always throws.
					if (_ftp == null || !_ftp.Settings.SkipDuplicateItems)
						throw new FtpException(StringUtil.Format("Duplicate item '{0}' encountered.", item.Name),
											   FtpExceptionStatus.ServerProtocolViolation);
				}
				else
				{
					_list.Add(item);

					// update batch progress
					if (_info != null && _info.IsForSingleOperation && !item.IsDirectory)
					{
						_info.FilesTotal++;
						// Zero or negative lengths are left out of BytesTotal, while the file
						// itself is still counted.
						if (item.Length > 0)
							_info.BytesTotal += item.Length;
					}
				}
			}

			// reset temporary line
			_lastLine = null;
			_lastItem = null;
		}

		/// <summary>
		/// Process line.
		/// </summary>
		public override void Process(string line)
		{
			// Empty lines are ignored and do not flush a pending line, so a continuation may still
			// follow.
			if (line.Length == 0)
				return;

			FtpItem item;

			// concatenate multi-line items
			if (_lastLine != null)
			{
				// check for new item
				if (line.Length > 0 && line[0] == ' ')
				{
					// concatenate
					var concLine = _lastLine + line;

					// try to parse
					item = FtpItem.Parse(concLine, _ftp == null ? null : _ftp.Settings);

					// OpenVMS?
					if (item != null && item.ItemType == FtpItemSystem.Vms)
					{
						// multi-line VMS
						Add(concLine, item);
						// Both fields are cleared again after Add, which leaves nothing pending
						// even if PreAdd returned false.
						_lastItem = null;
						_lastLine = null;
						return;
					}
				}

				// if not concatenated, add as is
				Add(_lastLine, _lastItem);
				_lastItem = null;
				_lastLine = null;
			}

			item = FtpItem.Parse(line, _type, _ftp == null ? null : _ftp.Settings);

			if (item != null)
			{
				// do we need another line?
				if (_type == FtpListingType.Automatic && item.ItemType == FtpItemSystem.Unknown &&
				    line.IndexOf(';') > 0) 
				{
					// we cannot tell the server type
					// but this may be a multi-line VMS item
					_lastLine = line;
					// Only automatic listings whose server type is unknown and whose line has a
					// ';' after its first character are held back.
					_lastItem = item;
				}
				else
				{
					// add immediatelly
					Add(line, item);
					_lastLine = null;
					_lastItem = null;
				}
			}
		}

	}
}

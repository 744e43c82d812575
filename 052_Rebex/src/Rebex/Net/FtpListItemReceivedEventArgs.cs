/*
 * Event data for one received listing item: the listing type, raw line and item are fixed at
 * construction, while a handler can set two flags by calling Ignore or Abort.
 */
using System;

namespace Rebex.Net
{
	[Serializable]
	public class FtpListItemReceivedEventArgs : EventArgs
	{
		private readonly FtpListingType _listingType;
		private readonly string _rawLine;
		private readonly FtpItem _item;
		private bool _aborted;
		private bool _ignored;

		public FtpListingType ListingType { get => _listingType; }
		public string RawLine { get => _rawLine; }
		public FtpItem Item { get => _item; }
		/// <summary>
		/// These internal getters let the code that raised the event read back the handler's
		/// choice; both flags start false, and nothing in this class clears them once set.
		/// </summary>
		internal bool IsIgnored { get => _ignored; }
		internal bool IsAborted { get => _aborted; }

		public void Ignore()
		{
			_ignored = true;
		}

		public void Abort()
		{
			_aborted = true;
		}

		public FtpListItemReceivedEventArgs(FtpListingType listingType, string rawLine, FtpItem item)
		{
			this._listingType = listingType;
			this._rawLine = rawLine;
			this._item = item;
		}
	}
}

/*
 * Pairs a raw listing line with its parsed item, and the public Item setter lets an event handler
 * replace that item.
 */
using System;

namespace Rebex.Net
{
	[Serializable]
	public class FtpItemParseEventArgs : EventArgs
	{
		private string _rawLine;
		private FtpItem _item;

		public string RawLine { get => _rawLine; }
		public FtpItem Item { get => _item; set => _item = value; }

		public FtpItemParseEventArgs(string rawLine, FtpItem item)
		{
			this._rawLine = rawLine;
			this._item = item;
		}
	}
}

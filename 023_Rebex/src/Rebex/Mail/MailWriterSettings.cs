/*
 * Holds the options a mail writer reads: boolean switches plus separate header and body encodings,
 * each a plain get/set over its own field with no validation or coupling.
 */
namespace Rebex.Mail
{
	internal class MailWriterSettings
	{
		private bool rawMode;

		private bool encodeHeaders;

		private bool wrapLines;

		private bool sevenBitOnly;

		private mvsss headerEncoding;

		private mvsss bodyEncoding;

		private bool internalMode;

		public bool RawMode
		{
			get
			{
				return rawMode;
			}
			set
			{
				rawMode = value;
			}
		}
		public bool EncodeHeaders
		{
			get
			{
				return encodeHeaders;
			}
			set
			{
				encodeHeaders = value;
			}
		}
		public bool WrapLines
		{
			get
			{
				return wrapLines;
			}
			set
			{
				wrapLines = value;
			}
		}
		public bool SevenBitOnly
		{
			get
			{
				return sevenBitOnly;
			}
			set
			{
				sevenBitOnly = value;
			}
		}
		public mvsss HeaderEncoding
		{
			get
			{
				return headerEncoding;
			}
			set
			{
				headerEncoding = value;
			}
		}
		public mvsss BodyEncoding
		{
			get
			{
				return bodyEncoding;
			}
			set
			{
				bodyEncoding = value;
			}
		}
		/// <summary>
		/// Unlike the other options, this one is reachable only inside the assembly.
		/// </summary>
		internal bool InternalMode
		{
			get
			{
				return internalMode;
			}
			set
			{
				internalMode = value;
			}
		}
		/// <summary>
		/// Only EncodeHeaders and WrapLines start true; RawMode, SevenBitOnly and InternalMode keep
		/// the default false, and the two encodings start at different mvsss members.
		/// </summary>
		internal MailWriterSettings()
		{
			EncodeHeaders = true;
			WrapLines = true;
			HeaderEncoding = mvsss.tmnny;
			BodyEncoding = mvsss.zkyrm;
		}
	}
}

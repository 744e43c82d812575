namespace Rebex.Net
{
	using Rebex;
	using System.Collections;
	using System.IO;
	using System.Text;

	/// <exclude/>
	/// <summary>
	/// An internal class that encapsulates the FTP LIST command response.
	/// </summary>
	internal class FtpListingStream : MemoryStream
	{
		private readonly Ftp ftp;
		private readonly Encoding encoding;
		private readonly FtpListingType listingType;
		private readonly ArrayList lines;
		public FtpListingStream(Ftp ftp, FtpListingType listingType, ArrayList lines)
		{
			if (ftp != null)
			{
				this.ftp = ftp;
				this.encoding = ftp.VX();
			}
			else
			{
				this.encoding = Encoding.Default;
			}
			this.listingType = listingType;
			this.lines = lines;
		}
		private bool aborted;
		private bool remainderProcessed;
		public bool IsAborted
		{
			get
			{
				return this.aborted;
			}
		}
		/// <summary>
		/// The method that performs the appropriate actions when a line is ready.
		/// </summary>
		/// <param name="line">Complete line to be processed.</param>
		public virtual void ProcessLine(string line)
		{
			// Empty lines are ignored. A line set to null by the handler is not stored.
			if (line.Length == 0)
			{
				return;
			}
			FtpItem ftpItem = null;
			if (!this.RaiseItemReceived(ref line, ref ftpItem))
			{
				return;
			}
			if (line != null)
			{
				this.lines.Add(line);
			}
		}
		/// <summary>
		/// Handles the case when a line is ready.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		private void ProcessLine(byte[] buffer, int offset, int count)
		{
			if (this.aborted)
			{
				return;
			}
			bool flag = false;
			// Trailing CR and LF bytes are stripped before decoding.
			while (count > 0 && !flag)
			{
				byte b = buffer[offset + count - 1];
				if (b == 10 || b == 13)
				{
					count--;
				}
				else
				{
					flag = true;
				}
			}
			string text = this.encoding.GetString(buffer, offset, count);
			if (this.ftp != null)
			{
				this.ftp.MI(LogLevel.Debug, "Info", "Item: {0}", new object[]
				{
					text
				});
			}
			this.ProcessLine(text);
		}

		/// <summary>
		/// Handles the general Stream.Write method.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (this.aborted)
			{
				return;
			}
			int lineFeedIndex;
			// Bytes left over from an earlier Write are completed with data up to the first LF in
			// this buffer.
			if (base.Length > 0L)
			{
				lineFeedIndex = FtpListingStream.FindLineFeed(buffer, offset, count);
				if (lineFeedIndex < 0)
				{
					base.Write(buffer, offset, count);
					return;
				}
				int num = lineFeedIndex - offset;
				base.Write(buffer, offset, num);
				count -= num + 1;
				offset = lineFeedIndex + 1;
				this.ProcessLine(base.GetBuffer(), 0, (int)base.Length);
				base.SetLength(0L);
			}
			while ((lineFeedIndex = FtpListingStream.FindLineFeed(buffer, offset, count)) >= 0)
			{
				int num = lineFeedIndex - offset;
				this.ProcessLine(buffer, offset, num);
				count -= num + 1;
				offset = lineFeedIndex + 1;
			}
			// An unterminated tail stays in the stream until the next Write or Dispose.
			base.Write(buffer, offset, count);
		}

		/// <summary>
		/// Finds the first 0x0A character in the given subset of bytes.
		/// </summary>
		private static int FindLineFeed(byte[] buffer, int offset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				int num = offset + i;
				if (buffer[num] == 10)
				{
					return num;
				}
			}
			return -1;
		}

		/// <summary>
		/// Inner handling function for the Dispose methods.
		/// Converts the last bytes to the last line.
		/// </summary>
		private void ProcessRemainder()
		{
			if (this.aborted || this.remainderProcessed)
			{
				return;
			}
			this.remainderProcessed = true;
			this.ProcessLine(base.GetBuffer(), 0, (int)base.Length);
			base.Close();
		}

		/// <summary>
		/// Closes all resources held by this stream.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// On dispose, the last line without a terminating LF is processed.
			if (disposing)
			{
				this.ProcessRemainder();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Raises the item received event, which may abort the listing or skip the item.
		/// </summary>
		protected bool RaiseItemReceived(ref string line, ref FtpItem item)
		{
			if (this.aborted)
			{
				return false;
			}
			if (this.ftp != null)
			{
				// The handler can abort, which stops all further processing, or skip, which nulls
				// both line and item. Returns false only when already aborted.
				if (this.ftp.HS)
				{
					FtpListItemReceivedEventArgs ftpListItemReceivedEventArgs = new FtpListItemReceivedEventArgs(this.listingType, line, item);
					this.ftp.SS(ftpListItemReceivedEventArgs);
					this.aborted = ftpListItemReceivedEventArgs.J;
					if (ftpListItemReceivedEventArgs.Q)
					{
						line = null;
						item = null;
					}
				}
			}
			return true;
		}
	}
}

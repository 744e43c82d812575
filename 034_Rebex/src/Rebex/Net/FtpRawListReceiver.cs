using System.IO;
using System.Collections;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Implements Stream used by FTP administrative connection methods for getting directory
	/// listings.
	/// </summary>
	internal class FtpRawListReceiver : MemoryStream
	{
		private readonly Ftp _ftp;
		private readonly Encoding _encoding;
		private readonly FtpListingType _type;
		private readonly ArrayList _list;
		private bool _aborted;

		/// <summary>
		/// Specifies whether the transfer has been already aborted.
		/// </summary>
		public bool Aborted
		{
			get { return _aborted; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpRawListReceiver" /> class.
		/// </summary>
		/// <param name="ftp">Instance of FTP connection.</param>
		/// <param name="type">FTP listing type.</param>
		/// <param name="list">Destination list.</param>
		public FtpRawListReceiver(Ftp ftp, FtpListingType type, ArrayList list)
		{
			_ftp = ftp;
			if (_ftp != null)
			{
				_encoding = _ftp.GetEncoding();
			}
			else
			{
				_encoding = Encoding.Default;
			}
			_type = type;
			_list = list;
		}

		private static int FindLf(byte[] buffer, int offset, int count)
		{
			for (int i= 0; i < count; i++)
			{
				int n = offset + i;
				if (buffer[n] == (byte) '\n')
					return n;
			}
			return -1;
		}


		/// <summary>
		/// The handler may abort, which stops all later lines, or ignore a line, which nulls it
		/// out.
		/// </summary>
		protected bool PreAdd(ref string rawLine, ref FtpItem item)
		{
			if (_aborted)
				return false;
			if (_ftp != null && _ftp.HasListItemReceivedHandler)
			{
				var args = new FtpListItemReceivedEventArgs(_type, rawLine, item);
				_ftp.CallListItemReceived(args);
				_aborted = args.Aborted;
				if (args.Ignored)
				{
					// null text and item - discard
					rawLine = null;
					item = null;
				}
			}

			return true;
		}

		public virtual void Process(string line)
		{
			if (line.Length == 0)
				return;
			FtpItem item = null;
			if (!PreAdd(ref line, ref item))
				return;
			// adding no longer blocked
			if (line != null)
			{
				_list.Add(line);
			}
		}

		private void Process(byte[] buffer, int offset, int count)
		{
			if (_aborted)
				return;
			// Only trailing CR and LF are removed; other whitespace stays.
			bool nonWhitespace = false;

			// strip CR
			while (count > 0 && !nonWhitespace)
			{
				byte data = buffer[offset + count - 1];

				if (data == '\n' || data == '\r')
				{
					// ignore LF/CR
					count--;
				}
				else
				{
					nonWhitespace = true;
				}
			}

			// add the line
			string text = _encoding.GetString(buffer, offset, count);
			if (_ftp != null)
				_ftp.Log(LogLevel.Info, "Info", "Item: {0}", text);
			Process(text);
		}


		public override void Write(byte[] buffer, int offset, int count)
		{
			if (_aborted)
				return;

			// deal with partially accumulated lines (should never happen though)
			if (Length > 0)
			{
				int n = FindLf(buffer, offset, count);
				if (n < 0)
				{
					base.Write(buffer, offset, count);
					return;
				}
				int nCount = n - offset;
				// The LF byte itself is not stored, and the count also skips it.
				base.Write(buffer, offset, nCount);
				count -= nCount + 1;
				offset = n + 1;
				Process(GetBuffer(), 0, (int)Length);
				SetLength(0);
			}

			// Each LF-terminated line is processed in turn; the unterminated remainder stays
			// buffered for the next write or for closing.
			while (true)
			{
				int n = FindLf(buffer, offset, count);
				if (n < 0)
				{
					base.Write(buffer, offset, count);
					break;
				}

				int nCount = n - offset;
				Process(buffer, offset, nCount);
				count -= nCount + 1;
				offset = n + 1;
			}
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The final line may lack a trailing LF and is processed as the stream closes.
				OnClosing();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Is called just before Stream.Close actually closes the stream.
		/// </summary>
		private void OnClosing()
		{
			if (_aborted)
				return;

			// process partial data
			Process(GetBuffer(), 0, (int)Length);
		}
	}
}

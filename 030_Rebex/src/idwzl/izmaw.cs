/*
 * Carries one transfer event to a handler and records the handler's answer in vtcec. For a NewFile
 * request the handler can supply a stream and name with vglal or finish with jtkhc. Any answer can
 * release the stream with vlrex. Streams handed in are owned by the event and closed when replaced
 * or released. hvwvf turns the enum values into display names.
 */
using System;

namespace idwzl
{
	internal class mviwx : EventArgs
	{
		public lbwtm zgqzp
		{
			get; private set;
		}

		public string xrhkv
		{
			get; private set;
		}

		public xnxwm vtcec
		{
			get; private set;
		}

		internal System.IO.Stream zlujb
		{
			get; private set;
		}

		internal bool hoocf
		{
			get; private set;
		}

		internal long? zlssk
		{
			get; private set;
		}

		internal DateTime? pshgg
		{
			get; private set;
		}

		internal long huxzy
		{
			get; private set;
		}

		/// <summary>
		/// unused1 and unused2 are accepted but not stored, and the stream starts null and not
		/// owned.
		/// </summary>
		internal mviwx(lbwtm kind, string fileName, long? length, DateTime? lastWriteTime, xnxwm action, long position, long unused1, int unused2)
		{
			zgqzp = kind;
			xrhkv = fileName;
			zlssk = length;
			pshgg = lastWriteTime;
			vtcec = action;
			huxzy = position;
		}

		public void vglal(System.IO.Stream source, string fileName, long? length, DateTime? lastWriteTime)
		{
			// Only a NewFile request (dwgtk maps joqxz to "NewFile") may be answered with a file.
			if (zgqzp != lbwtm.joqxz)
			{
				throw new System.InvalidOperationException("Next method is enabled for new file request only.");
			}

			if (source == null)
			{
				throw new System.ArgumentNullException("source", "Stream cannot be null.");
			}

			if (!source.CanRead)
			{
				throw new System.ArgumentException("Stream is not readable.", "source");
			}

			if (fileName == null)
			{
				throw new System.ArgumentNullException("fileName", "String cannot be null.");
			}
			else if (fileName.Length == 0)
			{
				throw new System.ArgumentException("String cannot have zero length.", "fileName");
			}
			else if (fileName.Length >= 128)
			{
				throw new System.ArgumentException("File name is too long.", "fileName");
			}

			// A stream supplied by an earlier call on the same event is closed before it is
			// replaced, so only the latest one stays open.
			if (zlujb != null && hoocf)
			{
				zlujb.Close();
			}

			zlujb = source;
			// Every stream given here counts as owned, so jtkhc and vlrex close it.
			hoocf = true;
			xrhkv = fileName;
			zlssk = length;
			pshgg = lastWriteTime;
			vtcec = xnxwm.yydmo;
		}

		public void jtkhc()
		{
			if (zgqzp != lbwtm.joqxz)
			{
				throw new System.InvalidOperationException("Finish method is enabled for new file request only.");
			}

			if (zlujb != null && hoocf)
			{
				zlujb.Close();
			}

			// Clearing name, size and time leaves no file described once the request is finished.
			zlujb = null;
			xrhkv = null;
			zlssk = null;
			pshgg = null;
			vtcec = xnxwm.vlmkt;
		}

		public void vlrex()
		{
			// Unlike the other two answers, vlrex is allowed for any kind of event and keeps the
			// name, size and time.
			if (zlujb != null && hoocf)
			{
				zlujb.Close();
			}

			zlujb = null;
			vtcec = xnxwm.lckss;
		}
	}

	internal static class hvwvf
	{
		public static string qndaw(vmpzb value)
		{
			switch (value)
			{
				case vmpzb.fouib: return "Ymodem";
				// Only fouib has a name, and any other value throws through zezvl.qwuoi.
				default:
					throw zezvl.qwuoi("value", value, "Argument is out of range of valid values.");
			}
		}

		public static string dwgtk(lbwtm value)
		{
			switch (value)
			{
				case lbwtm.joqxz: return "NewFile";
				case lbwtm.ogekk: return "DataBlock";
				case lbwtm.tczfe: return "FileTransferred";
				case lbwtm.wmiwg: return "Cancelled";
				case lbwtm.zgxlu: return "Finished";
				case lbwtm.vfawt: return "Failed";
				default:
					throw zezvl.qwuoi("value", value, "Argument is out of range of valid values.");
			}
		}
	}
}

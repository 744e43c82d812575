/*
 * Adapts a file object to the stream interface. Reads, writes, seeks and flushes go to the file,
 * while position and length are tracked here from their results. Read and write ability come from
 * the transfer settings, and closing the stream releases the file.
 */
using System;

namespace zalbenor
{
	/// <summary>
	/// Provides a stream for a file in a file system.
	/// </summary>
	class zmunk : qgtwo
	{
		#region VARIABLES
		private readonly bool canRead;
		private readonly bool canWrite;
		private readonly cmrvy file;
		private long length;
		private long position;
		private wtmdu transferSettings;
		#endregion
		#region CONSTRUCTORS
		public zmunk(cmrvy file, long length, wtmdu transfer)
		{
			if (file == null)
				throw new ArgumentNullException("file");
			if (length < 0)
				throw new ArgumentOutOfRangeException("length");

			this.file = file;
			this.pqdtf = transfer;
			this.position = 0L;
			this.length = length;
			// Bit 1 of the transfer value enables reading and bit 2 enables writing, so a value of
			// 3 allows both.
			this.canRead = ((int)transfer & 1) == 1;
			this.canWrite = ((int)transfer & 2) == 2;
		}
		#endregion
		#region PROPERTIES
		public wtmdu pqdtf
		{
			get { return transferSettings; }
			private set { transferSettings = value; }
		}

		#region OVERRIDIN
		public override bool CanRead { get { return this.canRead; } }
		public override bool CanSeek { get { return true; } }
		public override bool CanWrite { get { return this.canWrite; } }
		public override long Length { get { return this.length; } }
		public override long Position
		{
			get { return position; }
			set
			{
				// The file is moved first, so the stored position changes only if that call
				// returns without throwing.
				this.file.crtiu(lhrzk.Begin, value);
				position = value;
			}
		}
		#endregion
		#endregion
		#region OVERRIDDEN METHODS
		public override void Flush()
		{
			this.file.evlvw();
		}
		public override int Read(byte[] buffer, int offset, int count)
		{
			int red = this.file.slxlg(buffer, offset, count);
			this.position += red;
			return red;
		}
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			// Keeps the position the file reports after seeking, with the standard origin
			// converted first.
			this.position = this.file.crtiu(ecwde.qckwq(origin), offset);
			return this.position;
		}
		public override void SetLength(long value)
		{
			((lpaxr)this.file).qxlzg(new ethga(null, null, null, value, null, null, null));
			this.length = value;
		}
		public override void Write(byte[] buffer, int offset, int count)
		{
			this.file.tqedh(buffer, offset, count);
			// Writing past the end grows the tracked length: writing 10 bytes at position 95 of a
			// 100-byte stream makes the length 105.
			this.position += count;
			if (this.position > this.length)
				this.length = this.position;
		}

		/// <summary>
		/// Closes the current stream and releases the file associated with the current stream.
		/// </summary>
		protected override void xrlxt()
		{
			((lpaxr)this.file).aaswt(true);
			base.xrlxt();
		}
		#endregion
	}
}

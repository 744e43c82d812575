using System;
using System.IO;

namespace tzguv
{
	// The pieces that Rebex.IO.FileSystem.NodeContent (038_Rebex/src/Rebex/IO/FileSystem/NodeContent.cs) names and
	// no file holds, written from that caller: its info object and the streams it wraps.

	/// <summary>
	/// Content that carries an info object.
	/// </summary>
	internal interface isnpv
	{
		zqacw pdhrq { get; }
	}

	/// <summary>
	/// Info kept beside a content.
	/// </summary>
	internal class zqacw
	{
	}

	/// <summary>
	/// The info object of a NodeContent.
	/// </summary>
	internal sealed class huvmm : zqacw
	{
	}

	/// <summary>
	/// An empty stream that grows as it is written, for empty content.
	/// </summary>
	internal sealed class gjmfv : MemoryStream
	{
	}

	/// <summary>
	/// Forwards every call to the source stream; closing it closes the source only when it owns
	/// the source.
	/// </summary>
	internal class lkrwl : Stream
	{
		private readonly Stream source;
		private readonly bool ownsSource;

		public lkrwl(Stream source, bool ownsSource)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			this.source = source;
			this.ownsSource = ownsSource;
		}

		protected Stream Source
		{
			get { return source; }
		}

		public override bool CanRead => source.CanRead;

		public override bool CanSeek => source.CanSeek;

		public override bool CanWrite => source.CanWrite;

		public override long Length => source.Length;

		public override long Position { get => source.Position; set => source.Position = value; }

		public override void Flush() => source.Flush();

		public override int Read(byte[] buffer, int offset, int count) => source.Read(buffer, offset, count);

		public override long Seek(long offset, SeekOrigin origin) => source.Seek(offset, origin);

		public override void SetLength(long value) => source.SetLength(value);

		public override void Write(byte[] buffer, int offset, int count) => source.Write(buffer, offset, count);

		protected override void Dispose(bool disposing)
		{
			if (disposing && ownsSource)
				source.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A read-only view of a stream: reading and seeking pass through, writing is refused. p3 tells
	/// whether closing the view closes the stream under it.
	/// </summary>
	internal sealed class zyuuj : lkrwl
	{
		public zyuuj(Stream source, bool p3)
			: base(source, p3)
		{
		}

		public override bool CanWrite => false;

		public override void SetLength(long value) => throw new NotSupportedException();

		public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
	}
}

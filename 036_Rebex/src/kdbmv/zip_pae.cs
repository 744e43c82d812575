/*
 * Wraps an inner stream in forward-only, non-seekable streams that frame data as header, body and
 * trailer. The vrxlx family produces that framing: on read it emits the header, then each inner
 * chunk passed through vzxtb, then the trailer; on write the subclass constructor emits the
 * header, Write transforms the body, and closing emits the trailer. roato builds a
 * salt-plus-verifier header from a password with PBKDF2, transforms with a derived key and appends
 * a 10-byte HMAC-SHA1 tag. ksiez uses a 12-byte header and no trailer. ekijo consumes such framing
 * for a known total length, handing header and trailer to hooks and passing only transformed body
 * bytes on, while xblxb runs a callback once the inner close step is done.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;

#pragma warning disable 1591

namespace kdbmv
{
	/// <summary>
	/// Stream wrapper whose only added behaviour is a callback after closing; a null callback is
	/// skipped.
	/// </summary>
	internal class xblxb: ebaww
	{
		private readonly System.Action postCloseAction;

		public xblxb(System.IO.Stream inner, System.Action postCloseAction): base(inner)
		{
			this.postCloseAction = postCloseAction;

		}

		/// <summary>
		/// The base close runs first and the callback runs in finally, so it still runs when
		/// closing throws; an exception from the callback would then replace the original one.
		/// </summary>
		protected override void aptbi()
		{
			try
			{
				base.aptbi();
			}
			finally
			{
				if (this.postCloseAction != null)
				{
					this.postCloseAction();
				}
			}
		}
	}


	/// <summary>
	/// Base for streams that add framing around a transformed body; the state only moves forward
	/// from Header to Body to Trailer to Done. Subclasses supply the header (mfyca), the trailer
	/// (brazs) and a per-chunk transform (vzxtb).
	/// </summary>
	internal abstract class vrxlx: ebaww
	{
		private enum State
		{
			Header,
			Body,
			Trailer,
			Done
		}

		/// <summary>
		/// Callers advance their offsets by count after this call, so the output must be exactly as
		/// long as the input.
		/// </summary>
		protected abstract void vzxtb(byte[] buffer, int offset, int count, byte[] output, int outputOffset);
		/// <summary>
		/// Called at most once, on the first header copy; the result is cached in header.
		/// </summary>
		protected abstract byte[] mfyca();

		/// <summary>
		/// Called only when the trailer is first needed, after every body byte has gone through
		/// vzxtb, so the trailer may depend on the body (roato's MAC does).
		/// </summary>
		protected abstract byte[] brazs();

		private readonly OpenMode mode;
		/// <summary>
		/// Scratch space for body chunks in both modes and for the header and trailer on write; its
		/// 512 bytes cap each chunk.
		/// </summary>
		private readonly byte[] workBuffer;
		private byte[] header;
		private byte[] trailer;
		private int headerPosition;
		private int trailerPosition;

		private vrxlx.State state;
		/// <summary>
		/// False only while a Write is running; if that Write throws it stays false and close then
		/// skips the trailer.
		/// </summary>
		private bool writeCompleted;
		/// <summary>
		/// Makes sure the trailer is written at most once, however many times close runs.
		/// </summary>
		private bool closed;

		public vrxlx(Stream inner, OpenMode mode, bool leaveOpen): base(inner, leaveOpen)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}

			// Rejects any value outside the range Read to Write.
			if (mode < OpenMode.Read || OpenMode.Write < mode)
			{
				throw lkstr.xmrtr("mode", mode, "Specified mode is invalid.");
			}

			this.mode = mode;

			this.workBuffer = new byte[512];
			// Starts true so a stream closed without any Write still gets its trailer.
			this.writeCompleted = true;
		}

		/// <summary>
		/// Copies as much of the rest of the header as count allows and advances headerPosition; a
		/// 12-byte header read with count 5 yields 5, 5, then 2.
		/// </summary>
		private int CopyHeader(byte[] buffer, int offset, int count)
		{
			if (this.header == null)
			{
				this.header = this.mfyca();
			}

			int copied = Math.Min(this.header.Length - this.headerPosition, count);
			Array.Copy(this.header, this.headerPosition, buffer, offset, copied);
			this.headerPosition += copied;

			return copied;
		}

		/// <summary>
		/// An empty trailer returns 0 at once, and the caller still sees the trailer as complete
		/// because position then equals length.
		/// </summary>
		private int CopyTrailer(byte[] buffer, int offset, int count)
		{
			if (this.trailer == null)
			{
				this.trailer = this.brazs();
			}

			int copied = Math.Min(this.trailer.Length - this.trailerPosition, count);
			Array.Copy(this.trailer, this.trailerPosition, buffer, offset, copied);
			this.trailerPosition += copied;

			return copied;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			this.hkitk();

			if (this.mode != OpenMode.Read)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}

			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}

			if (offset < 0 || offset > buffer.Length)
			{
				throw lkstr.xmrtr("offset", offset, "Offset is outside the bounds of an array.");
			}

			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}

			if (count == 0)
			{
				return 0;
			}

			int read = 0;

			// Keeps going until count is filled or the trailer is fully emitted, so short inner
			// reads only give a short result at the very end.
			while (count > 0)
			{
				switch (this.state)
				{
					case vrxlx.State.Header:
						int headerRead = this.CopyHeader(buffer, offset, count);
						offset += headerRead;
						count -= headerRead;
						read += headerRead;

						// Header state is left only after the whole header is copied, so a small
						// count spreads it over several calls.
						if (this.headerPosition == this.header.Length)
						{
							this.state = vrxlx.State.Body;
						}

						break;
					case vrxlx.State.Body:
						int toRead = Math.Min(this.workBuffer.Length, count);
						// The transform writes fileRead bytes straight into the caller's buffer at
						// offset.
						int fileRead = base.Read(this.workBuffer, 0, toRead);

						if (fileRead > 0)
						{
							this.vzxtb(this.workBuffer, 0, fileRead, buffer, offset);
							offset += fileRead;
							count -= fileRead;
							read += fileRead;
						}
						else
						{
							// A zero-byte inner read ends the body; only then is the trailer
							// built.
							this.state = vrxlx.State.Trailer;
						}

						break;
					case vrxlx.State.Trailer:
						int trailerRead = this.CopyTrailer(buffer, offset, count);
						offset += trailerRead;
						count -= trailerRead;
						read += trailerRead;

						if (this.trailerPosition == this.trailer.Length)
						{
							this.state = vrxlx.State.Done;
						}

						break;
					case vrxlx.State.Done:
						// Once Done, every later Read returns 0, like the end of a stream.
						return read;
				}
			}

			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.hkitk();

			if (this.mode != OpenMode.Write)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}

			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}

			if (offset < 0 || offset > buffer.Length)
			{
				throw lkstr.xmrtr("offset", offset, "Offset is outside the bounds of an array.");
			}

			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}

			// Cleared before the loop and set again only after it, so an exception from the
			// transform or the inner write leaves it false.
			this.writeCompleted = false;

			// In Body state each qkmrc call takes at most 512 bytes; 1200 bytes go out as 512, 512
			// and 176.
			while (count > 0)
			{
				int written = this.qkmrc(buffer, offset, count);
				offset += written;
				count -= written;
			}

			this.writeCompleted = true;
		}

		/// <summary>
		/// Performs one write-side step and returns how many bytes it used. Header and Trailer
		/// states ignore the input and write the whole framing in one inner write before moving on,
		/// so each must fit the 512-byte work buffer. Subclass constructors call it with count 0 in
		/// write mode so the state is Body before the first Write.
		/// </summary>
		protected int qkmrc(byte[] buffer, int offset, int count)
		{
			int written = 0;

			switch (this.state)
			{
				case vrxlx.State.Header:
					int headerRead = this.CopyHeader(this.workBuffer, 0, this.workBuffer.Length);
					base.Write(this.workBuffer, 0, headerRead);
					this.state = vrxlx.State.Body;
					written = headerRead;
					break;
				case vrxlx.State.Body:
					int toWrite = Math.Min(count, this.workBuffer.Length);
					// The body is transformed into the work buffer and written from there, leaving
					// the caller's buffer as it was.
					this.vzxtb(buffer, offset, toWrite, this.workBuffer, 0);
					base.Write(this.workBuffer, 0, toWrite);
					offset += toWrite;
					count -= toWrite;
					written = toWrite;
					break;
				case vrxlx.State.Trailer:
					int trailerRead = this.CopyTrailer(this.workBuffer, 0, this.workBuffer.Length);
					base.Write(this.workBuffer, 0, trailerRead);
					this.state = vrxlx.State.Done;
					written = trailerRead;
					break;
				case vrxlx.State.Done:
					throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}

			return written;
		}

		public override void Flush()
		{
			this.hkitk();

			// In read mode nothing is forwarded to the inner stream.
			if (this.mode == OpenMode.Write)
			{
				base.Flush();
			}
		}

		public override bool CanRead
		{
			get
			{
				return base.CanRead
					&& this.mode == OpenMode.Read;
			}
		}

		public override bool CanSeek
		{
			get
			{
				// Never seekable; Length, Position, Seek and SetLength all throw.
				this.hkitk();
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return base.CanWrite
					&& this.mode == OpenMode.Write;
			}
		}

		public override long Length
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// On the first close in write mode, and only if no Write was interrupted, the state is
		/// forced to Trailer and a zero-length qkmrc call emits it. This happens before the base
		/// close step, while the inner stream is still open.
		/// </summary>
		protected override void aptbi()
		{
			if (!this.closed)
			{
				this.closed = true;

				if (this.CanWrite && this.writeCompleted)
				{
					this.state = vrxlx.State.Trailer;

					// write the trailer
					qkmrc(this.workBuffer, 0, 0);
				}
			}

			base.aptbi();
		}
	}

	/// <summary>
	/// Uses a password-derived key of 16, 24 or 32 bytes for Aes128, Aes192 or Aes256 and tags the
	/// transformed output with HMAC-SHA1.
	/// </summary>
	internal class roato: vrxlx
	{
		private readonly ICryptoTransform cipher;
		private readonly IHashTransform mac;
		private readonly byte[] header;

		internal roato(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool leaveOpen): base(inner, mode, leaveOpen)
		{
			int keyLength;

			switch (algorithm)
			{
				case EncryptionAlgorithm.Aes128:
					keyLength = 16;
					break;
				case EncryptionAlgorithm.Aes192:
					keyLength = 24;
					break;
				case EncryptionAlgorithm.Aes256:
					keyLength = 32;
					break;
				default:
					throw lkstr.xmrtr("algorithm", algorithm, "Invalid encryption algorithm.");
			}

			// The salt is half the key length: 8, 12 or 16 bytes.
			int saltLength = keyLength / 2;

			var salt = CryptoHelper.GetRandomBytes(saltLength);
			// PBKDF2 with 1000 iterations. Successive GetBytes calls continue one output stream,
			// so the order here fixes which bytes become the transform key, the HMAC key and the
			// 2-byte verifier; for Aes256 that is 32 + 32 + 2 = 66 bytes.
			var deriveBytes = new Rfc2898DeriveBytes(password, salt, 1000);

			// derive key for encryption
			var encryptionKey = deriveBytes.GetBytes(keyLength);

			// derive key for hashing (HMAC)
			var hashingKey = deriveBytes.GetBytes(keyLength);

			var passwordVerifier = deriveBytes.GetBytes(2);

			var hash = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hash.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hash.SetKey(hashingKey);

			this.mac = hash.CreateTransform();
			this.cipher = new obvpm(encryptionKey, 16);

			// The header is the salt followed by the verifier, 10, 14 or 18 bytes in all.
			this.header = new byte[saltLength + 2];
			Array.Copy(salt, 0, this.header, 0, saltLength);
			Array.Copy(passwordVerifier, 0, this.header, saltLength, 2);

			// In write mode the header is written right away, which moves the base state to Body.
			if (this.CanWrite)
			{
				this.qkmrc(null, 0, 0);
			}
		}

		protected override void vzxtb(byte[] buffer, int offset, int count, byte[] output, int outputOffset)
		{
			if (this.cipher.TransformBlock(buffer, offset, count, output, outputOffset) != count)
			{
				throw new CryptographicException("Encryption failed.");
			}

			// The MAC is fed the transformed output rather than the input, so in both modes it
			// covers the bytes that leave this stream.
			this.mac.Process(output, outputOffset, count);
		}

		protected override byte[] mfyca()
		{
			return this.header;
		}

		protected override byte[] brazs()
		{
			// Reading the hash here works because the base asks for the trailer only after the
			// last body chunk.
			byte[] hashValue = this.mac.GetHash();

			if (hashValue.Length < 10)
			{
				throw new CryptographicException("Cannot retrieve MAC.");
			}

			// The trailer is the first 10 bytes of the HMAC value.
			byte[] macValue = new byte[10];

			Array.Copy(hashValue, 0, macValue, 0, 10);

			return macValue;
		}

		protected override void aptbi()
		{
			// The base close runs first because it may still need the MAC to build the trailer;
			// the cipher is disposed and the MAC reset only afterwards.
			base.aptbi();

			if (this.cipher != null)
			{
				this.cipher.Dispose();
				this.mac.Reset();
			}
		}
	}

	/// <summary>
	/// Password stream with a 12-byte header and an empty trailer; one cipher instance transforms
	/// the header and then every body chunk, in that order.
	/// </summary>
	internal class ksiez: vrxlx
	{
		private readonly ICryptoTransform cipher;
		private readonly byte[] header;

		internal ksiez(Stream inner, OpenMode mode, byte[] password, uint crc32, bool leaveOpen): base(inner, mode, leaveOpen)
		{
			// Ten random bytes, plus two check bytes taken from crc32, make up the header.
			var randomHeader = CryptoHelper.GetRandomBytes(10);

			this.cipher = new hmwhk(password);
			this.header = new byte[12];

			this.cipher.TransformBlock(randomHeader, 0, 10, this.header, 0);

			// The check bytes are the two high bytes of crc32, lower one first: for 0x12345678,
			// header[10] = 0x34 and header[11] = 0x12.
			this.header[10] = (byte)(crc32 >> 16);
			this.header[11] = (byte)(crc32 >> 24);

			// Transformed in place after the random part, so the cipher has handled all 12 header
			// bytes before any body byte.
			this.cipher.TransformBlock(this.header, 10, 2, this.header, 10);

			if (this.CanWrite)
			{
				this.qkmrc(null, 0, 0);
			}
		}

		protected override void vzxtb(byte[] buffer, int offset, int count, byte[] output, int outputOffset)
		{
			if (this.cipher.TransformBlock(buffer, offset, count, output, outputOffset) != count)
			{
				throw new CryptographicException("Encryption failed.");
			}
		}

		protected override byte[] mfyca()
		{
			return this.header;
		}

		protected override byte[] brazs()
		{
			return new byte[0];
		}

		protected override void aptbi()
		{
			base.aptbi();

			if (this.cipher != null)
			{
				this.cipher.Dispose();
			}
		}
	}

	/// <summary>
	/// Counterpart of vrxlx for framed data of known total length: encryptedLength covers the
	/// header (bdiyy bytes), the body and the trailer (hzoyv bytes). Header and trailer go to the
	/// qvxii and zvpqm hooks and never reach the caller or the inner stream; only body bytes pass
	/// through jwvof.
	/// </summary>
	internal abstract class ekijo: ebaww
	{
		private enum State
		{
			Header,
			Body,
			Trailer,
			Done
		}

		protected abstract void jwvof(byte[] buffer, int offset, int count, byte[] output, int outputOffset);

		protected abstract int bdiyy { get; }

		protected abstract int hzoyv { get; }

		protected abstract void qvxii(byte[] buffer, int offset, int count);

		protected abstract void zvpqm(byte[] buffer, int offset, int count);

		/// <summary>
		/// Throws when fewer than count bytes arrive, so a cut-off header or trailer is never
		/// processed short.
		/// </summary>
		protected void qovzi(byte[] buffer, int offset, int count)
		{
			if (rdqcm.jdkht(base.ugabt, buffer, offset, count) < count)
			{
				throw new CryptographicException("Not enough data within the encrypted stream.");
			}
		}

		private readonly OpenMode mode;
		private readonly byte[] workBuffer;
		/// <summary>
		/// Starts as the total length; once the header is taken, header and trailer sizes are
		/// subtracted so it counts the body bytes still left.
		/// </summary>
		private long remaining;

		private byte[] header;
		private byte[] trailer;
		private int headerPosition;
		private int trailerPosition;
		private ekijo.State state;

		protected ekijo(Stream inner, OpenMode mode, long encryptedLength, bool leaveOpen): base(inner, leaveOpen)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}

			if (mode < OpenMode.Read || OpenMode.Write < mode)
			{
				throw lkstr.xmrtr("mode", mode, "Specified mode is invalid.");
			}

			this.mode = mode;

			this.remaining = encryptedLength;
			this.workBuffer = new byte[512];
		}

		private void ProcessHeader()
		{
			this.qvxii(this.header, 0, this.header.Length);
			this.state = ekijo.State.Body;
		}

		private void ProcessTrailer()
		{
			this.zvpqm(this.trailer, 0, this.trailer.Length);
			this.state = ekijo.State.Done;
		}

		private void ReadHeader()
		{
			this.header = new byte[this.bdiyy];
			this.qovzi(this.header, 0, this.header.Length);
			// Marking the position as full keeps header state consistent with the write path.
			this.headerPosition = this.header.Length;
		}

		private void ReadTrailer()
		{
			this.trailer = new byte[this.hzoyv];
			this.qovzi(this.trailer, 0, this.trailer.Length);
			this.trailerPosition = this.trailer.Length;
		}

		/// <summary>
		/// In write mode, collects caller bytes until bdiyy of them are present and returns how
		/// many of count it took.
		/// </summary>
		private int BufferHeader(byte[] buffer, int offset, int count)
		{
			if (this.header == null)
			{
				this.header = new byte[this.bdiyy];
			}

			int buffered = Math.Min(this.header.Length - this.headerPosition, count);

			Array.Copy(buffer, offset, this.header, this.headerPosition, buffered);

			this.headerPosition += buffered;

			return buffered;
		}

		private int BufferTrailer(byte[] buffer, int offset, int count)
		{
			if (this.trailer == null)
			{
				this.trailer = new byte[this.hzoyv];
			}

			int buffered = Math.Min(this.trailer.Length - this.trailerPosition, count);

			Array.Copy(buffer, offset, this.trailer, this.trailerPosition, buffered);

			this.trailerPosition += buffered;

			return buffered;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			this.hkitk();

			if (this.mode != OpenMode.Read)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}

			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}

			if (offset < 0 || offset > buffer.Length)
			{
				throw lkstr.xmrtr("offset", offset, "Offset is outside the bounds of an array.");
			}

			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}

			int read = 0;

			// zwjcy can return 0 while it only takes in the header or trailer, so the loop keeps
			// going until count is met or the state is Done.
			while (count > 0)
			{
				int result = this.zwjcy(buffer, offset, count);
				offset += result;
				count -= result;
				read += result;

				if (this.state == ekijo.State.Done)
				{
					break;
				}
			}

			return read;
		}

		/// <summary>
		/// Performs one read step and returns how many bytes went to the caller. Header state reads
		/// and processes the whole header and returns 0; with encryptedLength 100, an 18-byte
		/// header and a 10-byte trailer, 72 body bytes remain. If none remain, the trailer is taken
		/// at once.
		/// </summary>
		protected int zwjcy(byte[] buffer, int offset, int count)
		{
			int read = 0;

			switch (this.state)
			{
				case ekijo.State.Header:
					this.ReadHeader();
					this.ProcessHeader();
					this.remaining -= this.bdiyy + this.hzoyv;

					if (this.remaining != 0)
					{
						break;
					}

					this.state = ekijo.State.Trailer;
					this.ReadTrailer();
					this.ProcessTrailer();
					break;
				case ekijo.State.Body:
					// Each chunk is capped by the request, by 512 and by the body bytes left, so
					// trailer bytes are never read as body; the int cast holds because the value
					// is at most 512.
					int toRead = (int)Math.Min((long)Math.Min(count, this.workBuffer.Length), this.remaining);
					toRead = base.Read(this.workBuffer, 0, toRead);

					if (toRead <= 0)
					{
						// An inner stream that ends before the stated length is an error here, not
						// a normal end.
						throw new CryptographicException("Not enough data within the encrypted stream.");
					}

					this.jwvof(this.workBuffer, 0, toRead, buffer, offset);
					this.remaining -= toRead;
					read = toRead;

					if (this.remaining != 0)
					{
						break;
					}

					// The trailer is read and processed in the same call that returns the last
					// body byte.
					this.state = ekijo.State.Trailer;
					this.ReadTrailer();
					this.ProcessTrailer();
					break;
				case ekijo.State.Trailer:
					this.ReadTrailer();
					this.ProcessTrailer();
					break;
			}

			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.hkitk();

			if (this.mode != OpenMode.Write)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}

			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}

			if (offset < 0 || offset > buffer.Length)
			{
				throw lkstr.xmrtr("offset", offset, "Offset is outside the bounds of an array.");
			}

			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}

			if (count == 0)
			{
				return;
			}

			while (count > 0)
			{
				switch (this.state)
				{
					case ekijo.State.Header:
						int bufferred = this.BufferHeader(buffer, offset, count);
						offset += bufferred;
						count -= bufferred;

						// Once the header is complete it is processed and remaining turns into the
						// body length.
						if (this.headerPosition == this.header.Length)
						{
							this.ProcessHeader();
							this.remaining -= this.bdiyy + this.hzoyv;
						}

						// With an empty body, the next bytes go straight to the trailer.
						if (this.remaining == 0)
						{
							this.state = ekijo.State.Trailer;
						}

						break;
					case ekijo.State.Body:
						int toWrite = (int)Math.Min((long)Math.Min(count, this.workBuffer.Length), this.remaining);

						this.jwvof(buffer, offset, toWrite, this.workBuffer, 0);

						offset += toWrite;
						count -= toWrite;
						this.remaining -= toWrite;

						// Only transformed body bytes are written to the inner stream.
						base.Write(this.workBuffer, 0, toWrite);

						if (this.remaining == 0)
						{
							this.state = ekijo.State.Trailer;
						}

						break;
					case ekijo.State.Trailer:
						int bufferedTrailer = this.BufferTrailer(buffer, offset, count);
						count -= bufferedTrailer;

						if (this.trailerPosition == this.trailer.Length)
						{
							this.ProcessTrailer();
						}

						break;
					case ekijo.State.Done:
						// Any bytes after the trailer are rejected.
						throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
					default:
						break;
				}
			}
		}

		public override void Flush()
		{
			this.hkitk();

			if (this.mode == OpenMode.Write)
			{
				base.Flush();
			}
		}

		public override bool CanRead
		{
			get
			{
				return base.CanRead
					&& this.mode == OpenMode.Read;
			}
		}

		public override bool CanSeek
		{
			get
			{
				this.hkitk();
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return base.CanWrite
					&& this.mode == OpenMode.Write;
			}
		}

		public override long Length
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}

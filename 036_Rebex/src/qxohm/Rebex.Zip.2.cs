/*
 * Wraps other streams so that data passing through is compressed, decompressed, encrypted or
 * decrypted as it is read or written. ebsqk drives a codec chosen by format and method through a
 * shared 49153-byte buffer, and bknye adds access to gzip header fields on top of it. gakwk emits
 * a header, a transformed body and a footer in that order, and axkpy and jbkba supply those parts.
 * wgvwy takes the opposite role: it consumes a header, a body of known length and a footer, and
 * nzmit checks the password verifier and trailing footer. Every stream runs in read mode or write
 * mode, fixed at construction, and none of them can seek.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace qxohm
{
	/// <summary>
	/// Moves bytes between the caller and the wrapped stream through a codec object, whose akvxv
	/// state decides at each step whether it needs input, has output, or has finished.
	/// </summary>
	public class ebsqk : Stream
	{
		private readonly qticw innerStream;

		private readonly vbutr streamMode;

		/// <summary>
		/// In read mode this buffer receives raw bytes from the wrapped stream; in write mode it
		/// receives codec output before that output is written on. bknye also lends it to the gzip
		/// decoder.
		/// </summary>
		private readonly byte[] dataBuffer;

		private readonly lmjej codec;

		/// <summary>
		/// These internal accessors let subclasses such as bknye reach the codec, the wrapped
		/// stream, the mode and the buffer.
		/// </summary>
		internal lmjej oclri => codec;

		internal qticw lymum => innerStream;

		internal vbutr pysmn => streamMode;

		internal byte[] oljfs => dataBuffer;

		public ebsqk(Stream inner, vbutr mode, gzqwz format, wakvm method)
			: this(inner, mode, format, method, leaveOpen: false, null)
		{
		}

		/// <summary>
		/// Validates every argument before allocating anything. Only three format and method
		/// combinations build a codec; any other combination throws.
		/// </summary>
		internal ebsqk(Stream inner, vbutr mode, gzqwz format, wakvm method, bool leaveOpen, zheiz logger)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}
			// The unsigned cast turns negative values into large numbers, so only modes 0 and 1
			// get past this check.
			if ((uint)mode > 1u)
			{
				throw cwkbk.rxmpk("mode", mode, "Specified mode is invalid.");
			}
			switch (format)
			{
			case gzqwz.lukwj:
				switch (method)
				{
				case wakvm.vevik:
					throw new NotSupportedException("Specified compression method is not supported.");
				case wakvm.bmmhl:
				case wakvm.roamw:
					dataBuffer = new byte[49153];
					// qdgqg and ncrgg both receive a flag that is true only for method roamw.
					// ncrgg also gets two further true flags.
					codec = new qdgqg(method == wakvm.roamw, logger);
					break;
				default:
					throw cwkbk.rxmpk("method", method, "Specified compression method is invalid.");
				}
				break;
			case gzqwz.ylwms:
				switch (method)
				{
				case wakvm.vevik:
					throw new NotSupportedException("Specified compression method is not supported.");
				case wakvm.bmmhl:
				case wakvm.roamw:
					dataBuffer = new byte[49153];
					codec = new ncrgg(method == wakvm.roamw, true, true);
					break;
				default:
					throw cwkbk.rxmpk("method", method, "Specified compression method is invalid.");
				}
				break;
			// Format qkbjj accepts only method bmmhl, and pairs it with the rpdyl codec.
			case gzqwz.qkbjj:
				switch (method)
				{
				case wakvm.vevik:
				case wakvm.roamw:
					throw new NotSupportedException("Specified compression method is not supported.");
				case wakvm.bmmhl:
					dataBuffer = new byte[49153];
					codec = new rpdyl();
					break;
				default:
					throw cwkbk.rxmpk("method", method, "Specified compression method is invalid.");
				}
				break;
			default:
				throw cwkbk.rxmpk("format", format, "Specified format is invalid.");
			}
			// The inner stream is wrapped only after codec selection succeeds, so an invalid
			// format or method throws before the wrapping happens.
			innerStream = new qticw(inner, leaveOpen);
			streamMode = mode;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			innerStream.vfboq();
			if (streamMode != 0)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw cwkbk.rxmpk("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			// A zero count returns at once, without asking the codec for its state or touching the
			// inner stream.
			if (count == 0)
			{
				return 0;
			}
			int transferred;
			int total = 0;
			while (true)
			{
				// Loops until the caller's range is full or the codec reports the end. Each pass
				// either refills the codec from the inner stream or copies decoded bytes out.
				switch (codec.akvxv)
				{
				case vovmm.pfwmk:
					return total;
				case vovmm.wpbnv:
					// The whole buffer is offered to the inner stream, so one refill can hand the
					// codec up to 49153 bytes.
					transferred = ((Stream)innerStream).Read(dataBuffer, 0, dataBuffer.Length);
					if (transferred > 0)
					{
						codec.pnspn(dataBuffer, 0, transferred, sjlud.icial);
					}
					else
					{
						// The inner stream returned no bytes while the codec still wanted input,
						// which means the compressed data stopped before its end.
						throw new InvalidOperationException("Data does not end properly.");
					}
					break;
				case vovmm.grnnf:
					// tzndr returns how many bytes it copied. The offset and count advance by that
					// amount, so several grnnf passes can fill one request.
					transferred = codec.tzndr(buffer, offset, count);
					offset += transferred;
					count -= transferred;
					total += transferred;
					if (count == 0)
					{
						return total;
					}
					break;
				// Any other codec state goes around the loop again without reading or copying
				// anything.
				default:
					continue;
				}
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			innerStream.vfboq();
			if (streamMode != vbutr.kxpwt)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw cwkbk.rxmpk("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			// Input is accepted only while the codec is waiting for data. Once it has reported its
			// end, further writes throw.
			if (codec.akvxv != vovmm.wpbnv)
			{
				throw new InvalidOperationException("Unable to accept more data because the compressed data has already ended.");
			}
			// A zero count still passes every check above but feeds nothing to the codec.
			if (count != 0)
			{
				codec.pnspn(buffer, offset, count, sjlud.icial);
				WriteCompressedOutput();
			}
		}

		/// <summary>
		/// Keeps pulling output into dataBuffer until the codec leaves the grnnf state. Passes that
		/// produce zero bytes skip the inner write.
		/// </summary>
		private void WriteCompressedOutput()
		{
			while (codec.akvxv == vovmm.grnnf)
			{
				int produced = codec.tzndr(dataBuffer, 0, dataBuffer.Length);
				if (produced > 0)
				{
					((Stream)innerStream).Write(dataBuffer, 0, produced);
				}
			}
		}

		/// <summary>
		/// Flushes the wrapped stream only; it does not pull any further output from the codec.
		/// </summary>
		public override void Flush()
		{
			innerStream.vfboq();
			if (streamMode == vbutr.kxpwt)
			{
				((Stream)innerStream).Flush();
			}
		}

		public override bool CanRead
		{
			get
			{
				if (((Stream)innerStream).CanRead)
				{
					return streamMode == vbutr.wgtca;
				}
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				innerStream.vfboq();
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (((Stream)innerStream).CanWrite)
				{
					return streamMode == vbutr.kxpwt;
				}
				return false;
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
		/// Closes the wrapped stream through its noebh view. That wrapper was built with the
		/// leaveOpen flag passed to the constructor.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				((noebh)innerStream).Close();
			}
		}
	}
	/// <summary>
	/// Gzip-format writer built on uzgxd with format qkbjj and method bmmhl. Its file name, time
	/// and comment live in the gifnx header object exposed as lwvdz.
	/// </summary>
	public class jnmhv : uzgxd
	{
		private gifnx Header => (gifnx)lwvdz;

		/// <summary>
		/// Constructors that take no compression level pass 6.
		/// </summary>
		public jnmhv(Stream inner, vbutr mode)
			: this(inner, mode, 6, null, null, null)
		{
		}

		public jnmhv(Stream inner, vbutr mode, int compressionLevel)
			: this(inner, mode, compressionLevel, null, null, null)
		{
		}

		public jnmhv(Stream inner, vbutr mode, string fileName)
			: this(inner, mode, 6, fileName, null, null)
		{
		}

		public jnmhv(Stream inner, vbutr mode, int compressionLevel, string fileName, DateTime? lastWriteTime, string comment)
			: base(inner, mode, gzqwz.qkbjj, wakvm.bmmhl, compressionLevel)
		{
			Header.cgxno = fileName;
			Header.trbxd = lastWriteTime;
			Header.yibyd = comment;
		}

		public string ilrbe => Header.cgxno;

		public DateTime? qcndb => Header.trbxd;

		public string xsrqr => Header.yibyd;

		public void excnq()
		{
			duavy(null, null, null);
		}

		/// <summary>
		/// Writing mode is required. Between clearing and restoring tbtqf it calls sgtis, resets
		/// the header with jfbfv, stores the new fields and writes the header to the wrapped
		/// stream. If any of these steps throws, tbtqf stays false.
		/// </summary>
		public void duavy(string fileName, DateTime? lastWriteTime, string comment)
		{
			xvjyh.vfboq();
			if (dotln != vbutr.kxpwt)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}
			tbtqf = false;
			sgtis();
			Header.jfbfv();
			Header.cgxno = fileName;
			Header.trbxd = lastWriteTime;
			Header.yibyd = comment;
			Header.qkmkw((Stream)xvjyh);
			tbtqf = true;
		}
	}
	/// <summary>
	/// Gzip reader that always uses format qkbjj and method bmmhl, so its codec is an rpdyl whose
	/// header fields it exposes.
	/// </summary>
	public class bknye : ebsqk
	{
		private rpdyl GzipDecoder => (rpdyl)oclri;

		public bknye(Stream inner, vbutr mode)
			: base(inner, mode, gzqwz.qkbjj, wakvm.bmmhl)
		{
		}

		public string gppjt => GzipDecoder.tqjot;

		public DateTime? tgpbg => GzipDecoder.jwwhf;

		public string etfnz => GzipDecoder.avmuv;

		/// <summary>
		/// Available only in read mode, and only while the decoder's usibo flag holds. It gives the
		/// decoder the wrapped stream and the shared buffer, and returns the decoder's result.
		/// </summary>
		public bool zgirv()
		{
			lymum.vfboq();
			if (pysmn != 0)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}
			if (!GzipDecoder.usibo)
			{
				throw new InvalidOperationException("The method can be called only when the stream was just opened or when the Read method returns no data.");
			}
			return GzipDecoder.ltred((Stream)lymum, oljfs);
		}
	}
	/// <summary>
	/// Framing stream that produces a subclass header, then the body passed through rsspl, then a
	/// subclass footer. Reads produce the framed bytes from the inner stream; writes send them to
	/// it. State only moves forward.
	/// </summary>
	internal abstract class gakwk : qticw
	{
		private enum State
		{
			Header,
			Body,
			Footer,
			Done
		}

		private readonly vbutr streamMode;

		private readonly byte[] workBuffer;

		private byte[] header;

		private byte[] footer;

		private int headerPosition;

		private int footerPosition;

		private State state;

		/// <summary>
		/// Cleared for the length of a Write. If a Write throws partway through, wwaeq then skips
		/// writing the footer.
		/// </summary>
		private bool writeIdle;

		/// <summary>
		/// Makes sure the footer logic in wwaeq runs at most once, even if the stream is closed
		/// repeatedly.
		/// </summary>
		private bool finished;

		public gakwk(Stream inner, vbutr mode, bool leaveOpen)
			: base(inner, leaveOpen)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}
			if ((uint)mode > 1u)
			{
				throw cwkbk.rxmpk("mode", mode, "Specified mode is invalid.");
			}
			streamMode = mode;
			workBuffer = new byte[512];
			writeIdle = true;
		}

		/// <summary>
		/// Fetches the header from hoyer on first use and copies whatever fits. For example, an
		/// 18-byte header read with count 5 copies 5 bytes, leaves headerPosition at 5 and stays in
		/// the Header state.
		/// </summary>
		private int CopyHeader(byte[] output, int outputOffset, int count)
		{
			if (header == null)
			{
				header = hoyer();
			}
			int copied = Math.Min(header.Length - headerPosition, count);
			Array.Copy(header, headerPosition, output, outputOffset, copied);
			headerPosition += copied;
			return copied;
		}

		private int CopyFooter(byte[] output, int outputOffset, int count)
		{
			if (footer == null)
			{
				footer = sviej();
			}
			int copied = Math.Min(footer.Length - footerPosition, count);
			Array.Copy(footer, footerPosition, output, outputOffset, copied);
			footerPosition += copied;
			return copied;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			vfboq();
			if (streamMode != 0)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw cwkbk.rxmpk("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			if (count == 0)
			{
				return 0;
			}
			int result = 0;
			while (count > 0)
			{
				switch (state)
				{
				case State.Header:
				{
					int copied = CopyHeader(buffer, offset, count);
					offset += copied;
					count -= copied;
					result += copied;
					if (headerPosition == header.Length)
					{
						state = State.Body;
					}
					break;
				}
				case State.Body:
				{
					// Reads at most 512 bytes from the inner stream and transforms them straight
					// into the caller's buffer. This relies on rsspl producing exactly as many
					// bytes as it was given.
					int read = Math.Min(workBuffer.Length, count);
					read = base.Read(workBuffer, 0, read);
					if (read > 0)
					{
						rsspl(workBuffer, 0, read, buffer, offset);
						offset += read;
						count -= read;
						result += read;
					}
					else
					{
						// The end of the inner stream ends the body. The next pass starts copying
						// the footer.
						state = State.Footer;
					}
					break;
				}
				case State.Footer:
				{
					int copied = CopyFooter(buffer, offset, count);
					offset += copied;
					count -= copied;
					result += copied;
					if (footerPosition == footer.Length)
					{
						state = State.Done;
					}
					break;
				}
				// Once the footer has been fully delivered, every later Read returns 0.
				case State.Done:
					return result;
				}
			}
			return result;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			vfboq();
			if (streamMode != vbutr.kxpwt)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw cwkbk.rxmpk("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			// In the Body state each pxcak call consumes input, so this loop ends when count
			// reaches zero. axkpy and jbkba write the header in their constructors, so Write
			// normally starts in Body.
			writeIdle = false;
			while (count > 0)
			{
				int written = pxcak(buffer, offset, count);
				offset += written;
				count -= written;
			}
			writeIdle = true;
		}

		/// <summary>
		/// Performs one framing step. In the Header and Footer states it ignores the input and
		/// returns the number of framing bytes written. In Body it transforms and writes at most
		/// 512 input bytes.
		/// </summary>
		protected int pxcak(byte[] buffer, int offset, int count)
		{
			int written = 0;
			switch (state)
			{
			case State.Header:
				// Assumes the whole header fits in the 512-byte work buffer, because the state
				// moves to Body after a single copy.
				written = CopyHeader(workBuffer, 0, workBuffer.Length);
				base.Write(workBuffer, 0, written);
				state = State.Body;
				break;
			case State.Body:
				written = Math.Min(count, workBuffer.Length);
				rsspl(buffer, offset, written, workBuffer, 0);
				base.Write(workBuffer, 0, written);
				offset += written;
				count -= written;
				break;
			case State.Footer:
				written = CopyFooter(workBuffer, 0, workBuffer.Length);
				base.Write(workBuffer, 0, written);
				state = State.Done;
				break;
			case State.Done:
				throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}
			return written;
		}

		/// <summary>
		/// Must transform count bytes from input into output at outputOffset, keeping the length
		/// unchanged.
		/// </summary>
		protected abstract void rsspl(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);

		protected abstract byte[] hoyer();

		protected abstract byte[] sviej();

		public override void Flush()
		{
			vfboq();
			if (streamMode == vbutr.kxpwt)
			{
				base.Flush();
			}
		}

		public override bool CanRead
		{
			get
			{
				if (base.CanRead)
				{
					return streamMode == vbutr.wgtca;
				}
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				vfboq();
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (base.CanWrite)
				{
					return streamMode == vbutr.kxpwt;
				}
				return false;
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
		/// On first close in write mode, and only when no Write was interrupted, this forces the
		/// Footer state and writes the footer before the inner stream is released.
		/// </summary>
		protected override void wwaeq()
		{
			if (!finished)
			{
				finished = true;
				if (CanWrite && writeIdle)
				{
					state = State.Footer;
					pxcak(workBuffer, 0, 0);
				}
			}
			base.wwaeq();
		}
	}
	/// <summary>
	/// Key lengths are 16, 24 or 32 bytes, chosen by algorithm. Keys come from a random salt via
	/// PBKDF2 (SHA-1, 1000 iterations). The header holds the salt plus a 2-byte verifier, and the
	/// footer holds 10 bytes of the keyed hash.
	/// </summary>
	internal class axkpy : gakwk
	{
		private readonly ICryptoTransform cipher;

		private readonly zlzqd mac;

		private readonly byte[] header;

		internal axkpy(Stream inner, vbutr mode, buxvf algorithm, byte[] password, bool leaveOpen)
			: base(inner, mode, leaveOpen)
		{
			int keyLength;
			switch (algorithm)
			{
			case buxvf.oqhpl:
				keyLength = 16;
				break;
			case buxvf.drqgh:
				keyLength = 24;
				break;
			case buxvf.tbccp:
				keyLength = 32;
				break;
			default:
				throw cwkbk.rxmpk("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			// The salt is half the key length: 8, 12 or 16 bytes, which gives headers of 10, 14 or
			// 18 bytes.
			int saltLength = keyLength / 2;
			byte[] salt = cknlj.kdeil(saltLength);
			// The order of GetBytes calls matters: the first keyLength bytes become the cipher
			// key, the next keyLength bytes key the hash, and the following 2 bytes are the
			// verifier. nzmit repeats this order when reading.
			Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password, salt, 1000, HashAlgorithmName.SHA1);
			byte[] rgbKey = rfc2898DeriveBytes.GetBytes(keyLength);
			byte[] rgbKey2 = rfc2898DeriveBytes.GetBytes(keyLength);
			byte[] verifier = rfc2898DeriveBytes.GetBytes(2);
			ofgbr ofgbr = new ofgbr(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1);
			ofgbr.zssqt = takmg.wzzfv;
			ofgbr.ukaio(rgbKey2);
			mac = ofgbr.fkwcv();
			cipher = new xhujk(rgbKey, 16);
			header = new byte[saltLength + 2];
			Array.Copy(salt, 0, header, 0, saltLength);
			Array.Copy(verifier, 0, header, saltLength, 2);
			// In write mode the header goes to the inner stream immediately. This moves the state
			// to Body before any user Write.
			if (CanWrite)
			{
				pxcak(null, 0, 0);
			}
		}

		protected override void rsspl(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
		{
			if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
			{
				throw new CryptographicException("Encryption failed.");
			}
			// The hash is fed the ciphertext, not the plaintext. nzmit does the same when it
			// decrypts.
			mac.azefq(output, outputOffset, count);
		}

		protected override byte[] hoyer()
		{
			return header;
		}

		protected override byte[] sviej()
		{
			// Only the first 10 bytes of the hash go into the footer. A shorter hash throws
			// instead.
			byte[] hash = mac.gjaxv();
			if (hash.Length < 10)
			{
				throw new CryptographicException("Cannot retrieve MAC.");
			}
			byte[] footer = new byte[10];
			Array.Copy(hash, 0, footer, 0, 10);
			return footer;
		}

		protected override void wwaeq()
		{
			// The base close runs first because writing the footer calls sviej, which still needs
			// the hash object before it is released.
			base.wwaeq();
			if (cipher != null)
			{
				cipher.Dispose();
				mac.rnwuf();
			}
		}
	}
	/// <summary>
	/// Its header is 12 bytes passed through the txtgn cipher built from the password, and its
	/// footer is empty.
	/// </summary>
	internal class jbkba : gakwk
	{
		private readonly ICryptoTransform cipher;

		private readonly byte[] header;

		internal jbkba(Stream inner, vbutr mode, byte[] password, uint crc32, bool leaveOpen)
			: base(inner, mode, leaveOpen)
		{
			// The first ten header bytes are cknlj.kdeil output encrypted by the cipher. The last
			// two carry high bytes of crc32 and are encrypted next, in order.
			byte[] randomBytes = cknlj.kdeil(10);
			cipher = new txtgn(password);
			header = new byte[12];
			cipher.TransformBlock(randomBytes, 0, 10, header, 0);
			// For crc32 0x12345678, header[10] is 0x34 and header[11] is 0x12 before encryption.
			header[10] = (byte)(crc32 >> 16);
			header[11] = (byte)(crc32 >> 24);
			cipher.TransformBlock(header, 10, 2, header, 10);
			if (CanWrite)
			{
				pxcak(null, 0, 0);
			}
		}

		protected override void rsspl(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
		{
			if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
			{
				throw new CryptographicException("Encryption failed.");
			}
		}

		protected override byte[] hoyer()
		{
			return header;
		}

		protected override byte[] sviej()
		{
			// An empty footer means closing in write mode writes zero bytes after the body.
			return new byte[0];
		}

		protected override void wwaeq()
		{
			base.wwaeq();
			if (cipher != null)
			{
				cipher.Dispose();
			}
		}
	}
	/// <summary>
	/// Consumes a fixed-length encrypted region made of a header of vhgqx bytes, a body and a
	/// footer of nykaq bytes. It passes body bytes through tfiou both when reading and when
	/// writing, and checks the header and footer through the subclass.
	/// </summary>
	internal abstract class wgvwy : qticw
	{
		private enum State
		{
			Header,
			Body,
			Footer,
			Done
		}

		private readonly vbutr streamMode;

		private readonly byte[] workBuffer;

		/// <summary>
		/// Starts as the full encrypted length. Once the header is handled it drops by the header
		/// and footer sizes, leaving the body bytes still expected.
		/// </summary>
		private long remaining;

		private byte[] header;

		private byte[] footer;

		/// <summary>
		/// In write mode this counts header bytes collected so far. In read mode it is set to the
		/// full length once the header has been read.
		/// </summary>
		private int headerLength;

		private int footerLength;

		private State state;

		protected abstract void tfiou(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);

		protected abstract int vhgqx { get; }

		protected abstract int nykaq { get; }

		protected wgvwy(Stream inner, vbutr mode, long encryptedLength, bool leaveOpen)
			: base(inner, leaveOpen)
		{
			if (inner == null)
			{
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			}
			if ((uint)mode > 1u)
			{
				throw cwkbk.rxmpk("mode", mode, "Specified mode is invalid.");
			}
			streamMode = mode;
			remaining = encryptedLength;
			workBuffer = new byte[512];
		}

		protected abstract void fnzlc(byte[] data, int offset, int count);

		protected abstract void ldodw(byte[] data, int offset, int count);

		/// <summary>
		/// Throws unless the whole count can be read from the inner stream.
		/// </summary>
		protected void lyxea(byte[] buffer, int offset, int count)
		{
			if (voyox.ccqjc(baeop, buffer, offset, count) < count)
			{
				throw new CryptographicException("Not enough data within the encrypted stream.");
			}
		}

		private void ProcessHeader()
		{
			fnzlc(header, 0, header.Length);
			state = State.Body;
		}

		private void ProcessFooter()
		{
			ldodw(footer, 0, footer.Length);
			state = State.Done;
		}

		private void ReadHeader()
		{
			header = new byte[vhgqx];
			lyxea(header, 0, header.Length);
			headerLength = header.Length;
		}

		private void ReadFooter()
		{
			footer = new byte[nykaq];
			lyxea(footer, 0, footer.Length);
			footerLength = footer.Length;
		}

		private int AppendHeader(byte[] buffer, int offset, int count)
		{
			if (header == null)
			{
				header = new byte[vhgqx];
			}
			int taken = Math.Min(header.Length - headerLength, count);
			Array.Copy(buffer, offset, header, headerLength, taken);
			headerLength += taken;
			return taken;
		}

		private int AppendFooter(byte[] buffer, int offset, int count)
		{
			if (footer == null)
			{
				footer = new byte[nykaq];
			}
			int taken = Math.Min(footer.Length - footerLength, count);
			Array.Copy(buffer, offset, footer, footerLength, taken);
			footerLength += taken;
			return taken;
		}

		/// <summary>
		/// Loops until count is used up or the footer has been checked. Header and footer passes
		/// return 0, so they add nothing to the total.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			vfboq();
			if (streamMode != 0)
			{
				throw new NotSupportedException("The stream is not opened for reading.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw cwkbk.rxmpk("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			int total = 0;
			while (count > 0 && state != State.Done)
			{
				int read = wlgdp(buffer, offset, count);
				offset += read;
				count -= read;
				total += read;
			}
			return total;
		}

		protected int wlgdp(byte[] buffer, int offset, int count)
		{
			int read = 0;
			switch (state)
			{
			case State.Header:
				ReadHeader();
				ProcessHeader();
				// For example, a 1028-byte region with an 18-byte header and a 10-byte footer
				// leaves 1000 body bytes. A region of exactly 28 bytes checks the footer straight
				// away.
				remaining -= vhgqx + nykaq;
				if (remaining == 0L)
				{
					state = State.Footer;
					ReadFooter();
					ProcessFooter();
				}
				break;
			case State.Body:
				// Reads are limited by the caller's count, the 512-byte work buffer and the
				// remaining body. This way footer bytes are never treated as body.
				read = (int)Math.Min(Math.Min(count, workBuffer.Length), remaining);
				read = base.Read(workBuffer, 0, read);
				// A short inner stream inside the body is reported as a cryptographic error, not
				// as the end of the stream.
				if (read <= 0)
				{
					throw new CryptographicException("Not enough data within the encrypted stream.");
				}
				tfiou(workBuffer, 0, read, buffer, offset);
				remaining -= read;
				if (remaining == 0L)
				{
					state = State.Footer;
					ReadFooter();
					ProcessFooter();
				}
				break;
			case State.Footer:
				ReadFooter();
				ProcessFooter();
				break;
			}
			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			vfboq();
			if (streamMode != vbutr.kxpwt)
			{
				throw new NotSupportedException("The stream is not opened for writing.");
			}
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}
			if (offset < 0 || offset > buffer.Length)
			{
				throw cwkbk.rxmpk("offset", offset, "Offset is outside the bounds of an array.");
			}
			if (count < 0 || offset + count > buffer.Length)
			{
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}
			if (count == 0)
			{
				return;
			}
			do
			{
				switch (state)
				{
				// The header can arrive split across several Write calls. Once it is complete it
				// is processed and remaining drops to the body length.
				case State.Header:
				{
					int taken = AppendHeader(buffer, offset, count);
					offset += taken;
					count -= taken;
					if (headerLength == header.Length)
					{
						ProcessHeader();
						remaining -= vhgqx + nykaq;
					}
					if (remaining == 0L)
					{
						state = State.Footer;
					}
					break;
				}
				case State.Body:
				{
					// Each chunk is transformed into the work buffer and forwarded. Body bytes
					// beyond remaining are left in count, to be taken as footer.
					int chunk = (int)Math.Min(Math.Min(count, workBuffer.Length), remaining);
					tfiou(buffer, offset, chunk, workBuffer, 0);
					offset += chunk;
					count -= chunk;
					remaining -= chunk;
					base.Write(workBuffer, 0, chunk);
					if (remaining == 0L)
					{
						state = State.Footer;
					}
					break;
				}
				case State.Footer:
				{
					// Collects footer bytes and checks them once all have arrived. Any input after
					// that reaches the Done state and throws.
					int taken = AppendFooter(buffer, offset, count);
					count -= taken;
					if (footerLength == footer.Length)
					{
						ProcessFooter();
					}
					break;
				}
				case State.Done:
					throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
				}
			}
			while (count > 0);
		}

		public override void Flush()
		{
			vfboq();
			if (streamMode == vbutr.kxpwt)
			{
				base.Flush();
			}
		}

		public override bool CanRead
		{
			get
			{
				if (base.CanRead)
				{
					return streamMode == vbutr.wgtca;
				}
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				vfboq();
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (base.CanWrite)
				{
					return streamMode == vbutr.kxpwt;
				}
				return false;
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
	/// <summary>
	/// Reads the region produced by axkpy: salt and verifier, then ciphertext, then 10 bytes of the
	/// keyed hash. A wrong password fails at the verifier, and altered data fails at the footer.
	/// </summary>
	internal class nzmit : wgvwy
	{
		private readonly int saltLength;

		private readonly int keyLength;

		private ICryptoTransform cipher;

		private zlzqd mac;

		private byte[] password;

		protected override int vhgqx => saltLength + 2;

		protected override int nykaq => 10;

		internal nzmit(Stream inner, vbutr mode, buxvf algorithm, byte[] password, long encryptedLength, bool leaveOpen)
			: base(inner, mode, encryptedLength, leaveOpen)
		{
			switch (algorithm)
			{
			case buxvf.oqhpl:
				keyLength = 16;
				break;
			case buxvf.drqgh:
				keyLength = 24;
				break;
			case buxvf.tbccp:
				keyLength = 32;
				break;
			default:
				throw cwkbk.rxmpk("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			saltLength = keyLength / 2;
			// encryptedLength must at least hold the header and the 10-byte footer; for a 32-byte
			// key that is 18 + 10 = 28 bytes.
			if (encryptedLength < vhgqx + nykaq)
			{
				throw new CryptographicException("Encrypted data is too short.");
			}
			this.password = password;
			// In read mode the header is read and checked here, so a wrong password throws from
			// the constructor.
			if (CanRead)
			{
				wlgdp(null, 0, 0);
			}
		}

		protected override void tfiou(byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
		{
			// The ciphertext is hashed before it is decrypted, matching the hashing order axkpy
			// uses when writing.
			mac.azefq(input, inputOffset, count);
			if (cipher.TransformBlock(input, inputOffset, count, output, outputOffset) != count)
			{
				throw new CryptographicException("Decryption failed.");
			}
		}

		protected override void fnzlc(byte[] data, int offset, int count)
		{
			if (count != vhgqx)
			{
				throw new InvalidOperationException("Header data has invalid length.");
			}
			byte[] salt = new byte[saltLength];
			Array.Copy(data, 0, salt, 0, saltLength);
			// Repeats axkpy's derivation from the salt at the start of the header.
			Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password, salt, 1000, HashAlgorithmName.SHA1);
			byte[] rgbKey = rfc2898DeriveBytes.GetBytes(keyLength);
			byte[] rgbKey2 = rfc2898DeriveBytes.GetBytes(keyLength);
			byte[] verifier = rfc2898DeriveBytes.GetBytes(2);
			// A mismatch in the 2-byte verifier stops processing before any body byte is
			// decrypted.
			if (data[saltLength] != verifier[0] || data[saltLength + 1] != verifier[1])
			{
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
			ofgbr ofgbr = new ofgbr(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1);
			ofgbr.zssqt = takmg.wzzfv;
			ofgbr.ukaio(rgbKey2);
			mac = ofgbr.fkwcv();
			cipher = new xhujk(rgbKey, 16);
			// The password is dropped once the keys are derived, because nothing here needs it
			// again.
			password = null;
		}

		protected override void ldodw(byte[] data, int offset, int count)
		{
			if (count != nykaq)
			{
				throw new InvalidOperationException("Footer data has invalid length.");
			}
			byte[] hash = mac.gjaxv();
			if (hash.Length < 10)
			{
				throw new CryptographicException("Cannot retrieve MAC.");
			}
			// Compares the first 10 hash bytes one at a time, and throws on the first mismatch.
			for (int i = 0; i < 10; i++)
			{
				if (hash[i] != data[i])
				{
					throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
				}
			}
		}

		protected override void wwaeq()
		{
			// cipher and mac are created together in fnzlc, so checking one of them covers both.
			if (cipher != null)
			{
				cipher.Dispose();
				((IDisposable)mac).Dispose();
			}
			base.wwaeq();
		}
	}
}

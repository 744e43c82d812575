// Written from its callers (FileEncryption.CreateCryptoStream, FileEncryption.InitializeVectorSize,
// StrongEncryptionSettings): the default (AES-XTS) encryption stream over a password and its settings.
// Written to, it encrypts into the inner stream; read from, it decrypts the inner stream.
// Layout: the 40-byte salt, then the data in units of InitializeVectorSize bytes, each encrypted with
// XtsTransform under its unit number. The plain data starts with the header that the CBC path writes
// (FileEncryption.HeaderMagic and a zero), which tells a wrong password, and ends with 1 to 16
// padding bytes of that count, so that the last unit is whole blocks and never shorter than one.
using System;
using System.IO;
using System.Security.Cryptography;
using Pbkdf2Helper = CryptoCore.Pbkdf2Helper;
using CryptoHelper = Rebex.Security.Cryptography.CryptoHelper;

namespace tvxml
{
	internal sealed class gdakt : Stream
	{
		private const long HeaderMagic = 706948407395772785L;
		private const int BlockLength = XtsTransform.BlockLength;

		private readonly Stream inner;
		private readonly byte[] password;
		private readonly StrongEncryptionSettings settings;
		private readonly int unitSize;
		private XtsTransform xts;
		private bool? writing;
		private long unitNumber;

		// writing: the plain data of the current unit; reading: the decrypted unit and the next one read ahead
		private byte[] unit;
		private int unitCount;
		private int unitOffset;
		private byte[] next;
		private int nextCount;
		private bool disposed;

		public gdakt(Stream stream, byte[] password, StrongEncryptionSettings settings)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");
			inner = stream;
			this.password = password;
			this.settings = settings;
			unitSize = settings.InitializeVectorSize;
		}

		/// <summary>
		/// Checks a data unit size: whole AES blocks, at least one.
		/// </summary>
		internal static void qjbdy(int value, string paramName)
		{
			if (value < BlockLength || value % BlockLength != 0)
				throw new ArgumentOutOfRangeException(paramName, value, "The size must be a positive multiple of 16.");
		}

		private void CreateTransform(byte[] salt)
		{
			int keyLength = settings.KeySize / 8;
			byte[] keys = Pbkdf2Helper.DeriveBytes(password, salt, settings.IterationsCount, settings.HashAlgorithm, 2 * keyLength);
			byte[] dataKey = new byte[keyLength];
			byte[] tweakKey = new byte[keyLength];
			Array.Copy(keys, 0, dataKey, 0, keyLength);
			Array.Copy(keys, keyLength, tweakKey, 0, keyLength);
			xts = new XtsTransform(dataKey, tweakKey);
		}

		private void Begin(bool write)
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().Name);
			if (writing.HasValue)
			{
				if (writing.Value != write)
					throw new NotSupportedException(write ? "The stream is being read." : "The stream is being written.");
				return;
			}
			writing = write;
			unit = new byte[unitSize];
			if (write)
			{
				byte[] salt = CryptoHelper.GetRandomBytes(PasswordKeyDeriver.SaltLength);
				inner.Write(salt, 0, salt.Length);
				CreateTransform(salt);
				HeaderSerializer serializer = new HeaderSerializer();
				MemoryStream header = new MemoryStream();
				serializer.WriteInt64(header, HeaderMagic);
				serializer.WriteInt64(header, 0L);
				WriteCore(header.ToArray(), 0, (int)header.Length);
				return;
			}
			byte[] readSalt = new byte[PasswordKeyDeriver.SaltLength];
			if (StreamHelper.ReadFully(inner, readSalt, 0, readSalt.Length) != readSalt.Length)
				throw new CryptographicException("Header of provided stream is not in correct format. It is possible it was not encrypted by this utility.");
			CreateTransform(readSalt);
			next = new byte[unitSize];
			nextCount = StreamHelper.ReadFully(inner, next, 0, unitSize);
			if (!ReadUnit() || unitCount < 2 * 8)
				throw new CryptographicException("Invalid password or corrupt stream.");
			HeaderSerializer reader = new HeaderSerializer();
			MemoryStream plainHeader = new MemoryStream(unit, 0, 16);
			if (reader.ReadInt64(plainHeader) != HeaderMagic)
				throw new CryptographicException("Invalid password or corrupt stream.");
			unitOffset = 16;
		}

		// Decrypts the unit read ahead and reads the one after it; the last unit loses its padding.
		private bool ReadUnit()
		{
			if (nextCount == 0)
				return false;
			if (nextCount % BlockLength != 0)
				throw new CryptographicException("Invalid password or corrupt stream.");
			xts.DecryptUnit(unitNumber++, next, 0, nextCount, unit, 0);
			unitCount = nextCount;
			unitOffset = 0;
			nextCount = StreamHelper.ReadFully(inner, next, 0, unitSize);
			if (nextCount == 0)
			{
				int padding = unit[unitCount - 1];
				if (padding < 1 || padding > BlockLength)
					throw new CryptographicException("Invalid password or corrupt stream.");
				unitCount -= padding;
			}
			return true;
		}

		private void WriteCore(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				// a full unit goes out only when more data follows, so that the padding always has a unit
				if (unitCount == unitSize)
					FlushUnit(unitSize);
				int n = Math.Min(count, unitSize - unitCount);
				Array.Copy(buffer, offset, unit, unitCount, n);
				unitCount += n;
				offset += n;
				count -= n;
			}
		}

		private void FlushUnit(int length)
		{
			byte[] encrypted = new byte[length];
			xts.EncryptUnit(unitNumber++, unit, 0, length, encrypted, 0);
			inner.Write(encrypted, 0, length);
			unitCount = 0;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			Begin(false);
			while (unitOffset == unitCount)
			{
				if (!ReadUnit())
					return 0;
			}
			int n = Math.Min(count, unitCount - unitOffset);
			Array.Copy(unit, unitOffset, buffer, offset, n);
			unitOffset += n;
			return n;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			Begin(true);
			WriteCore(buffer, offset, count);
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && !disposed)
				{
					// nothing read or written: an empty input was encrypted, which still gets its salt, header and padding
					if (writing == null && inner.CanWrite)
						Begin(true);
					if (writing == true)
					{
						if (unitCount == unitSize)
							FlushUnit(unitSize);
						int padding = BlockLength - unitCount % BlockLength;
						for (int i = 0; i < padding; i++)
							unit[unitCount++] = (byte)padding;
						FlushUnit(unitCount);
					}
					if (xts != null)
						xts.Dispose();
					inner.Dispose();
				}
			}
			finally
			{
				disposed = true;
				base.Dispose(disposing);
			}
		}

		public override bool CanRead => !disposed && writing != true && inner.CanRead;

		public override bool CanWrite => !disposed && writing != false && inner.CanWrite;

		public override bool CanSeek => false;

		public override long Length => throw new NotSupportedException();

		public override long Position
		{
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		public override void Flush()
		{
			inner.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

		public override void SetLength(long value) => throw new NotSupportedException();
	}
}

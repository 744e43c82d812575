/*
 * Helpers for the BCrypt interop layer. Some read algorithm properties through
 * nrwbd.BCryptGetProperty, either as a 4-byte integer or as a marshalled struct. Others allocate
 * unmanaged buffers, convert between bytes and bits, and map a hash size to an nrwbd.imgpy value.
 * Two methods pack a key into a length-prefixed blob of magic, parameter-set name and key bytes,
 * and unpack it again. The struct reader and jzfed both allocate unmanaged memory. The struct
 * reader frees its buffer itself; jzfed hands its buffer to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using tzguv;

namespace tzguv
{
	internal static class ahkwr
	{
		public const int sfsen = 20;
		public const int czwkj = 32;
		public const int qarnm = 64;

		/// <summary>
		/// Converts bytes to bits by multiplying by 8, so 32 bytes gives 256.
		/// </summary>
		public static int rytoe(int byteCount)
		{
			return byteCount * 8;
		}

		/// <summary>
		/// Reads a property that fits in 4 bytes. The call's status is passed to nrwbd.dxfzs before
		/// the buffer is decoded with BitConverter, which uses the machine's byte order.
		/// </summary>
		public static int srmcn(string propertyName, SafeHandle objHandle)
		{
			if (objHandle == null)
			{
				throw new ArgumentNullException(@"objHandle");
			}

			byte[] valueBuffer = new byte[4];
			int resultLength = 0;
			nrwbd.dxfzs(nrwbd.BCryptGetProperty(objHandle, propertyName, valueBuffer, valueBuffer.Length, ref resultLength, 0));
			return BitConverter.ToInt32(valueBuffer, 0);
		}

		public static nrwbd.avihk gdwwu(llxxx algHandle)
		{
			return GetStructProperty<nrwbd.avihk>(@"AuthTagLength", (nrwbd.tqmnm) algHandle);
		}

		public static KeySizes[] dmwun(llxxx algHandle)
		{
			nrwbd.lhbew keyLengths = GetStructProperty<nrwbd.lhbew>(@"KeyLengths", (nrwbd.tqmnm) algHandle);
			return new KeySizes[]{omthr(keyLengths)};
		}

		/// <summary>
		/// Copies the minimum, maximum and step fields of the struct into a KeySizes in that order.
		/// </summary>
		public static KeySizes omthr(nrwbd.lhbew keyLengths)
		{
			return new KeySizes(keyLengths.bfowu, keyLengths.wkqle, keyLengths.vrxum);
		}

		/// <summary>
		/// Only 20, 32 and 64 map to an nrwbd.imgpy member, and any other size throws
		/// ArgumentOutOfRangeException. For example, pvggz passes the length of Q, so a 32-byte Q
		/// yields hvyca.
		/// </summary>
		public static nrwbd.imgpy gjnyn(int hashSize)
		{
			switch (hashSize)
			{
				case 20:
				{
					return nrwbd.imgpy.kkiqm;
				}

				case 32:
				{
					return nrwbd.imgpy.hvyca;
				}

				case 64:
				{
					return nrwbd.imgpy.xeyuq;
				}

				default:
				{
					throw new ArgumentOutOfRangeException(@"hashSize");
				}
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static int jpqaa(int bitCount)
		{
			// The shift divides by 8 and rounds down: 256 gives 32, 257 also gives 32, and -1
			// gives -1.
			return bitCount >> 3;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool jzvoe(int first, int second, int third)
		{
			return smzoj.khvgw(first, second, third);
		}

		/// <summary>
		/// Returns null unless ucicw.kmubg or ucicw.sckkw is set. Otherwise it returns a fresh
		/// unmanaged block sized to the algorithm's ObjectLength, together with that size. The
		/// caller owns the block and must dispose the wrapper.
		/// </summary>
		public static Tuple<nrwbd.rbaqq, int> jzfed(llxxx algHandle)
		{
			if (!ucicw.kmubg && !ucicw.sckkw)
			{
				return null;
			}

			int objectLength = srmcn("ObjectLength", (nrwbd.tqmnm) algHandle);
			return Tuple.Create(new nrwbd.rbaqq(Marshal.AllocHGlobal(objectLength)), objectLength);
		}

		/// <summary>
		/// Rejects a null or invalid handle before allocating, then sizes the unmanaged buffer to
		/// the struct. PtrToStructure copies the value out before the using block releases the
		/// buffer.
		/// </summary>
		private static TR GetStructProperty<[System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicConstructors | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicConstructors)] TR>(string propertyName, SafeHandle algHandle)
		{
			if (algHandle == null)
			{
				throw new ArgumentNullException(@"algHandle");
			}

			if (algHandle.IsInvalid)
			{
				throw new ArgumentException(@"algHandle");
			}

			int structSize = Marshal.SizeOf(typeof (TR));
			using (nrwbd.rbaqq buffer = new nrwbd.rbaqq(Marshal.AllocHGlobal(structSize)))
			{
				int resultLength = 0;
				nrwbd.dxfzs(nrwbd.BCryptGetProperty(algHandle, propertyName, buffer.DangerousGetHandle(), structSize, ref resultLength, 0));
				return Marshal.PtrToStructure<TR>(buffer.DangerousGetHandle());
			}
		}

		/// <summary>
		/// Lays out three pointer-sized slots followed by the data. Slot 0 holds the address where
		/// the data starts, slot 1 holds the 4-byte length, and slot 2 is zero. On 64-bit the upper
		/// half of slot 1 is zeroed explicitly. Example on 64-bit: the header is 24 bytes, so 10
		/// data bytes give a 34-byte buffer whose first slot points at base+24.
		/// </summary>
		public static dsdis mznmp(byte[] data)
		{
			int headerSize = IntPtr.Size * 3;
			dsdis buffer = new dsdis(headerSize + data.Length);
			buffer.suhjs(0, new IntPtr(buffer.gzsgs().ToInt64() + headerSize));
			buffer.hvfvl(IntPtr.Size, data.Length);
			if (IntPtr.Size == 8)
			{
				buffer.hvfvl(IntPtr.Size + 4, 0);
			}

			buffer.suhjs(IntPtr.Size * 2, IntPtr.Zero);
			buffer.gejkv(data, 0, data.Length, headerSize);
			return buffer;
		}

		/// <summary>
		/// The layout is three 4-byte integers (magic, name byte count, key byte count), then the
		/// UTF-16 name with its 2-byte terminator, then the key. A name of "AB" takes 6 bytes, so a
		/// 32-byte key gives a 50-byte blob.
		/// </summary>
		public static byte[] unplp(int magic, string parameterSet, byte[] keyData)
		{
			byte[] parameterSetBytes = Encoding.Unicode.GetBytes(parameterSet + "\0");
			byte[] blob = new byte[12 + parameterSetBytes.Length + keyData.Length];
			ijatk.igjrz(blob, 0, magic);
			ijatk.igjrz(blob, 4, parameterSetBytes.Length);
			ijatk.igjrz(blob, 8, keyData.Length);
			parameterSetBytes.CopyTo(blob, 12);
			keyData.CopyTo(blob, 12 + parameterSetBytes.Length);
			return blob;
		}

		/// <summary>
		/// Reverses unplp and validates each field. The name length must be even and from 2 to 255,
		/// because it is UTF-16 with a terminator. The key length must be from 1 to 65535. The name
		/// is compared without its final 2 bytes. Bytes left after the key are rejected by
		/// comparing reader.ozity with reader.ztwrn.
		/// </summary>
		public static byte[] skhpd(int magic, string parameterSet, byte[] blob)
		{
			cjsck reader = new cjsck(blob);
			if (reader.kwaxx() != magic)
			{
				throw new CryptographicException(@"Unexpected PQC blob.");
			}

			int parameterSetLength = reader.kwaxx();
			if (parameterSetLength > 255 || parameterSetLength < 2 || (parameterSetLength & 1) != 0)
			{
				throw new CryptographicException(@"Unexpected PQC parameter set.");
			}

			int keyLength = reader.kwaxx();
			if (keyLength == 0 || keyLength > 65535)
			{
				throw new CryptographicException(@"Unexpected PQC key data.");
			}

			byte[] parameterSetBytes = new byte[parameterSetLength];
			reader.ixxaa(parameterSetBytes, 0, parameterSetLength);
			if (Encoding.Unicode.GetString(parameterSetBytes, 0, parameterSetLength - 2) != parameterSet)
			{
				throw new CryptographicException(@"Unexpected PQC parameter set.");
			}

			byte[] keyData = new byte[keyLength];
			reader.ixxaa(keyData, 0, keyLength);
			if (reader.ozity != reader.ztwrn)
			{
				throw new CryptographicException(@"Unexpected PQC blob data.");
			}

			return keyData;
		}

		public static nrwbd.rbaqq rlkrf = new nrwbd.rbaqq(IntPtr.Zero);
	}
}

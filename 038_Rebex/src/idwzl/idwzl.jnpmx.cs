/*
 * Helpers around BCrypt algorithm handles. They read integer and structure properties, turn a
 * key-length property into KeySizes, convert between bits and bytes, map hash output sizes to
 * myzmk.ezntk values, and allocate an unmanaged object buffer sized by the ObjectLength property.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Rebex;

namespace idwzl
{
	internal static class jnpmx
	{
		public const int ielmp = 20;

		public const int ewuhz = 32;

		public const int rdkjh = 64;

		/// <summary>
		/// Wraps IntPtr.Zero; every caller shares this single static instance.
		/// </summary>
		public static myzmk.pksbx wdsdc = new myzmk.pksbx(IntPtr.Zero);

		public static int ffkaj(int p0)
		{
			return p0 * 8;
		}

		public static int mawrw(string p0, SafeHandle p1)
		{
			if (p1 == null)
			{
				throw new ArgumentNullException("objHandle");
			}
			byte[] buffer = new byte[4];
			int resultLength = 0;
			uint status = myzmk.BCryptGetProperty(p1, p0, buffer, buffer.Length, ref resultLength, 0);
			myzmk.bfdoi(status);
			// The 4 bytes are read as an int in the machine's byte order.
			int result = BitConverter.ToInt32(buffer, 0);
			return result;
		}

		public static myzmk.jigjp pcsoy(cbxtz p0)
		{
			return GetProperty<myzmk.jigjp>("AuthTagLength", (myzmk.uyyiu)p0);
		}

		public static KeySizes[] xgaur(cbxtz p0)
		{
			myzmk.thfkw keyLengths = GetProperty<myzmk.thfkw>("KeyLengths", (myzmk.uyyiu)p0);
			return new KeySizes[1] { ewiyo(keyLengths) };
		}

		public static KeySizes ewiyo(myzmk.thfkw p0)
		{
			// The KeySizes constructor takes minimum, maximum and skip size in that order.
			return new KeySizes(p0.dvauh, p0.kkywe, p0.uobza);
		}

		/// <summary>
		/// The argument is a size in bytes: 20, 32 and 64 map to the three ezntk values, and any
		/// other size, such as 48, throws.
		/// </summary>
		public static myzmk.ezntk akjgt(int p0)
		{
			int hashSize = p0;
			switch (hashSize)
			{
			case 20:
				return myzmk.ezntk.uhuon;
			case 32:
				return myzmk.ezntk.tyzpd;
			case 64:
				return myzmk.ezntk.ngskj;
			default:
				throw new ArgumentOutOfRangeException("hashSize");
			}
		}

		/// <summary>
		/// This truncates, so 12 bits gives 1 byte; ffkaj is the reverse, turning 3 bytes into 24
		/// bits.
		/// </summary>
		public static int rnxjm(int p0)
		{
			return p0 >> 3;
		}

		public static bool vsgzz(int p0, int p1, int p2)
		{
			return jxbev.xlfgo(p0, p1, p2);
		}

		public static srsxy<myzmk.pksbx, int> hxhca(cbxtz p0)
		{
			// Returns null and allocates nothing unless svbxn.ryhgq or svbxn.wfnvk is set;
			// otherwise the caller gets the buffer together with its length.
			if (!svbxn.ryhgq && !svbxn.wfnvk)
			{
				return null;
			}
			int objectLength = mawrw("ObjectLength", (myzmk.uyyiu)p0);
			nint buffer = Marshal.AllocHGlobal(objectLength);
			return hjete.pphhy(new myzmk.pksbx(buffer), objectLength);
		}

		private static TR GetProperty<TR>(string propertyName, SafeHandle algorithmHandle)
		{
			if (algorithmHandle == null)
			{
				throw new ArgumentNullException("algHandle");
			}
			if (algorithmHandle.IsInvalid)
			{
				throw new ArgumentException("algHandle");
			}
			Type resultType = typeof(TR);
			int size = Marshal.SizeOf(resultType);
			using myzmk.pksbx buffer = new myzmk.pksbx(Marshal.AllocHGlobal(size));
			int resultLength = 0;
			uint status = myzmk.BCryptGetProperty(algorithmHandle, propertyName, buffer.DangerousGetHandle(), size, ref resultLength, 0);
			myzmk.bfdoi(status);
			return (TR)Marshal.PtrToStructure(buffer.DangerousGetHandle(), resultType);
		}
	}
}

/*
 * Native interop helpers: certificate extensions for the native handle and raw issuer name, a
 * sequential Unicode struct carrying user name, domain and password with their lengths, and
 * two-pointer blocks created zeroed. vzvzj builds one native block: a header (int 0, int count,
 * pointer to the entries) followed by count entries of (int length, int p1, data pointer). ztqax
 * copies bytes into a new block and records it in an entry. hhzyb copies an entry's bytes back
 * into a managed array.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace kjyax {
	internal static class hxlwr {
		[SecuritySafeCritical]
		public static IntPtr aeraq(this X509Certificate p0) {
			return p0.Handle;
		}

		public static byte[] zkkpq(this X509Certificate2 p0) {
			return p0.IssuerName.RawData;
		}
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct vjvbk {
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string ylrce;

		internal int ihjbt;

		[MarshalAs(UnmanagedType.LPWStr)]
		internal string uzghp;

		internal int qbijv;

		[MarshalAs(UnmanagedType.LPWStr)]
		internal string xldit;

		internal int adekm;

		internal int vyfax;

		internal vjvbk(string userName, string password, string domain) {
			ylrce = userName;
			// Lengths are character counts, and 0 when the string is null.
			ihjbt = userName?.Length ?? 0;
			uzghp = domain;
			qbijv = domain?.Length ?? 0;
			xldit = password;
			adekm = password?.Length ?? 0;
			vyfax = 2;
		}
	}

	internal abstract class pnbux : jqiyo {
		public bool hczed {
			get {
				IntPtr intPtr = kgykb(0);
				IntPtr intPtr2 = kgykb(IntPtr.Size);
				// True only while both pointer slots are zero, as khoww leaves them.
				return intPtr == IntPtr.Zero && intPtr2 == IntPtr.Zero;
			}
		}

		public pnbux()
		: base(IntPtr.Size * 2) {
			khoww();
		}

		public void khoww() {
			lpvze(0, IntPtr.Zero);
			lpvze(IntPtr.Size, IntPtr.Zero);
		}
	}

	internal class mlhlu : pnbux {
	}

	internal class bwsxh : pnbux {
	}

	internal struct hmosk {
		private int fggiy;
		private int aspwj;
		private IntPtr nijje;

		public hmosk(IntPtr buffer, int count) {
			fggiy = 0;
			aspwj = count;
			nijje = buffer;
		}
	}

	internal class vzvzj {
		private readonly jqiyo kawbk;

		private readonly jqiyo[] xojlt;

		private int qbxuk;

		/// <summary>
		/// This instance has no native block, so diirk returns IntPtr.Zero and ztqax or hhzyb throw
		/// for every index.
		/// </summary>
		public static vzvzj twvlm => new vzvzj();
		private vzvzj() {
			kawbk = null;
			xojlt = new jqiyo[0];
		}

		public vzvzj(int count) {
			if (count < 1) {
				throw new ArgumentOutOfRangeException(ax.bn(12914));
			}
			// The header and each entry take two ints plus one pointer: 16 bytes on 64-bit, 12 on
			// 32-bit. With count 2 on 64-bit, the block is 16 + 32 = 48 bytes.
			qbxuk = 8 + IntPtr.Size;
			kawbk = new jqiyo(qbxuk + count * qbxuk);
			kawbk.gigbc(0, 0);
			kawbk.gigbc(4, count);
			// The header pointer targets the byte just past the header, which is entry 0.
			kawbk.lpvze(8, new IntPtr(kawbk.pregt().ToInt64() + qbxuk));
			xojlt = new jqiyo[count];
			for (int i = 0; i < count; i++) {
				// Entry i starts at qbxuk * (i + 1); on 64-bit, entry 1 starts at offset 32.
				int num = qbxuk + qbxuk * i;
				kawbk.gigbc(num, 0);
				kawbk.gigbc(num + 4, 0);
				kawbk.lpvze(num + 8, IntPtr.Zero);
			}
		}

		public IntPtr diirk() {
			if (kawbk == null) {
				return IntPtr.Zero;
			}
			return kawbk.pregt();
		}

		public void ztqax(int p0, int p1, byte[] p2) {
			if (p0 >= 0 && p0 < xojlt.Length) {
				int count;
				IntPtr bufferPtr;
				// Null data writes length 0 and a zero pointer, so hhzyb returns null for that
				// entry.
				if (p2 != null) {
					count = p2.Length;
					jqiyo block = jqiyo.ytgov(p2);
					xojlt[p0] = block;
					bufferPtr = block.pregt();
				} else {
					count = 0;
					xojlt[p0] = null;
					bufferPtr = IntPtr.Zero;
				}
				int num = qbxuk + qbxuk * p0;
				kawbk.gigbc(num, count);
				kawbk.gigbc(num + 4, p1);
				kawbk.lpvze(num + 8, bufferPtr);
				return;
			}
			throw new ArgumentOutOfRangeException(ax.bn(215));
		}

		[SecuritySafeCritical]
		public byte[] hhzyb(int p0) {
			if (p0 >= 0 && p0 < xojlt.Length) {
				int num = qbxuk + qbxuk * p0;
				int num2 = kawbk.bsofe(num);
				IntPtr intPtr = kawbk.kgykb(num + 8);
				if (intPtr == IntPtr.Zero) {
					return null;
				}
				byte[] array = new byte[num2];
				System.Runtime.InteropServices.Marshal.Copy(intPtr, array, 0, num2);
				return array;
			}
			throw new ArgumentOutOfRangeException(ax.bn(215));
		}
	}
	
	/// <summary>
	/// Represents Win32 security error as exception.
	/// </summary>
	public class xckmb : System.Runtime.InteropServices.ExternalException {
		internal xckmb(string message, int errorCode)
			: base(message, errorCode) {
		}
	}
}

using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

using Rebex.Security.Certificates;

namespace tzguv
{
	public class bffmj
	{
		private X500DistinguishedName distinguishedName;

		private byte[] encoded
		{
			get
			{
				return distinguishedName.RawData;
			}
		}

		public bffmj(byte[] rawData)
		{
			distinguishedName = new X500DistinguishedName(rawData);
		}

		public bffmj(string dn)
		{
			if (dn == null)
			{
				throw new ArgumentNullException("dn");
			}
			// The text is read with its RDN order reversed and only the resulting bytes are kept,
			// so ToString later returns the framework's formatting of those bytes, not the input
			// text.
			X500DistinguishedName x500DistinguishedName = new X500DistinguishedName(dn, X500DistinguishedNameFlags.Reversed);
			distinguishedName = new X500DistinguishedName(x500DistinguishedName.RawData);
		}

		internal dsdis gkmho()
		{
			byte[] array = distinguishedName.RawData;
			// Lays out two pointer-size header slots followed by the bytes: the length goes at
			// offset 0, and at IntPtr.Size goes the address of the data, which starts at
			// 2*IntPtr.Size. With 8-byte pointers and 20 name bytes the buffer is 36 bytes and the
			// data starts at 16.
			dsdis dsdis = new dsdis(array.Length + 2 * IntPtr.Size);
			dsdis.hvfvl(0, array.Length);
			dsdis.suhjs(IntPtr.Size, new IntPtr(dsdis.gzsgs().ToInt64() + 2 * IntPtr.Size));
			dsdis.gejkv(array, 0, array.Length, 2 * IntPtr.Size);
			return dsdis;
		}

		public string jfobx()
		{
			byte[] array = encoded;
			dxlua dxlua = new dxlua();
			tsujt.oofeq(dxlua, array);
			using IEnumerator<jkqao> enumerator = dxlua.ssvkn();
			while (enumerator.MoveNext())
			{
				using IEnumerator<vcomq> enumerator2 = enumerator.Current.ssvkn();
				while (enumerator2.MoveNext())
				{
					vcomq current = enumerator2.Current;
					// Returns on the first match in encoded order, and returns null when no
					// attribute has this OID.
					if (current.sbped.xtwrs == "2.5.4.3")
					{
						return nhjnz.stcku(current.qyaai).prsat;
					}
				}
			}
			return null;
		}

		public string[] cmynz()
		{
			byte[] array = encoded;
			List<string> list = new List<string>();
			dxlua dxlua = new dxlua();
			tsujt.oofeq(dxlua, array);
			using (IEnumerator<jkqao> enumerator = dxlua.ssvkn())
			{
				while (enumerator.MoveNext())
				{
					using IEnumerator<vcomq> enumerator2 = enumerator.Current.ssvkn();
					while (enumerator2.MoveNext())
					{
						vcomq current = enumerator2.Current;
						if (current.sbped.xtwrs == "1.2.840.113549.1.9.1")
						{
							nhjnz nhjnz = tzguv.nhjnz.stcku(current.qyaai);
							if (nhjnz.prsat != null)
							{
								list.Add(nhjnz.prsat);
							}
						}
					}
				}
			}
			return list.ToArray();
		}

		internal bool khnfp(string email)
		{
			byte[] array = encoded;
			dxlua dxlua = new dxlua();
			tsujt.oofeq(dxlua, array);
			using IEnumerator<jkqao> enumerator = dxlua.ssvkn();
			while (enumerator.MoveNext())
			{
				using IEnumerator<vcomq> enumerator2 = enumerator.Current.ssvkn();
				while (enumerator2.MoveNext())
				{
					vcomq current = enumerator2.Current;
					if (current.sbped.xtwrs == "1.2.840.113549.1.9.1")
					{
						// Uses ToString here rather than prsat, and compares without regard to
						// case.
						string text = nhjnz.stcku(current.qyaai).ToString();
						if (string.Compare(text, email, StringComparison.OrdinalIgnoreCase) == 0)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		internal bffmj mhfjq()
		{
			byte[] array = encoded;
			dxlua dxlua = new dxlua();
			tsujt.oofeq(dxlua, array);
			for (int i = 0; i < dxlua.Count; i++)
			{
				jkqao jkqao = dxlua[i];
				for (int j = 0; j < jkqao.Count; j++)
				{
					if (jkqao[j].sbped.xtwrs == "1.2.840.113549.1.9.2")
					{
						// Stepping j back makes the next pass test the element that slid into the
						// removed slot; i is stepped back the same way when an RDN ends up empty.
						jkqao.RemoveAt(j);
						j--;
					}
				}
				if (jkqao.Count == 0)
				{
					dxlua.RemoveAt(i);
					i--;
				}
			}
			array = nlmwj.iuimf(dxlua);
			return new bffmj(array);
		}

		public override bool Equals(object obj)
		{
			bffmj bffmj = obj as bffmj;
			if (bffmj == null)
			{
				return false;
			}
			byte[] array = encoded;
			byte[] array2 = bffmj.encoded;
			if (array.Length != array2.Length)
			{
				return false;
			}
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i] != array2[i])
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			byte[] array = encoded;
			int num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				// Example: bytes 0x30, 0x00 give 0x30 after the first step and 0x300 after the
				// second.
				num = (num << 4) ^ (array[i] ^ (num >> 28));
			}
			return num;
		}

		public byte[] dxclp()
		{
			// Clone gives the caller its own array.
			return (byte[])encoded.Clone();
		}

		public override string ToString()
		{
			return distinguishedName.Name;
		}

		public static byte[] fpcdx(string text)
		{
			return mdaeh.hjxbj(text);
		}

		public static string yyxhl(byte[] raw)
		{
			return rnkoy.egxab(raw);
		}
	}
}

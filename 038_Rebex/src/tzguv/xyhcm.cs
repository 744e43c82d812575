using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace tzguv
{
	/// <summary>
	/// ASN.1: Object identifier.
	/// </summary>
	internal class xyhcm : Asn1Primitive
	{
		private wizuq value;

		public xyhcm()
		{
		}

		public xyhcm(string oid)
			: this(new wizuq(oid))
		{
		}

		public xyhcm(wizuq oid)
			: base(xkjxt.vsvhs, Encode(oid.xtwrs))
		{
			value = oid;
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		public wizuq tjnat
		{
			get
			{
				if (value == null && egvkl != null)
				{
					value = new wizuq(Decode(egvkl));
				}
				return value;
			}
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.vsvhs, tag, constructed);
			value = null;
			base.nilog(tag, constructed, index);
		}

		public override string ToString()
		{
			return tjnat == null ? "" : tjnat.xtwrs;
		}

		internal static byte[] Encode(string oid)
		{
			if (oid == null)
			{
				throw new ArgumentNullException("oid");
			}
			string[] parts = oid.Split('.');
			if (parts.Length < 2)
			{
				throw new ArgumentException("Invalid object identifier.", "oid");
			}
			List<byte> result = new List<byte>();
			ulong first = ulong.Parse(parts[0], CultureInfo.InvariantCulture);
			ulong second = ulong.Parse(parts[1], CultureInfo.InvariantCulture);
			if (first > 2 || (first < 2 && second > 39))
			{
				throw new ArgumentException("Invalid object identifier.", "oid");
			}
			AddArc(result, first * 40 + second);
			for (int i = 2; i < parts.Length; i++)
			{
				AddArc(result, ulong.Parse(parts[i], CultureInfo.InvariantCulture));
			}
			return result.ToArray();
		}

		private static void AddArc(List<byte> result, ulong arc)
		{
			int start = result.Count;
			result.Add((byte)(arc & 0x7F));
			for (arc >>= 7; arc != 0; arc >>= 7)
			{
				result.Insert(start, (byte)(0x80 | (arc & 0x7F)));
			}
		}

		private static string Decode(byte[] content)
		{
			StringBuilder sb = new StringBuilder();
			ulong arc = 0;
			bool first = true;
			for (int i = 0; i < content.Length; i++)
			{
				arc = (arc << 7) | (ulong)(content[i] & 0x7F);
				if ((content[i] & 0x80) != 0)
				{
					continue;
				}
				if (first)
				{
					ulong top = arc < 80 ? arc / 40 : 2;
					sb.Append(top.ToString(CultureInfo.InvariantCulture));
					sb.Append('.');
					sb.Append((arc - top * 40).ToString(CultureInfo.InvariantCulture));
					first = false;
				}
				else
				{
					sb.Append('.');
					sb.Append(arc.ToString(CultureInfo.InvariantCulture));
				}
				arc = 0;
			}
			return sb.ToString();
		}
	}
}

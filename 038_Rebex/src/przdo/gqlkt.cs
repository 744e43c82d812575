using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace przdo
{
	/// <summary>
	/// ASN.1: Object identifier.
	/// </summary>
	internal class gqlkt : spzaq
	{
		private dyuiq value;

		/// <summary>
		/// Default constructor (used for DER/BER decoding).
		/// </summary>
		public gqlkt()
			: base()
		{
		}

		public gqlkt(string oid)
			: this(new dyuiq(oid))
		{
		}

		public gqlkt(dyuiq oid)
			: base(ydwri.thlwc, Encode(oid.coxkm))
		{
			value = oid;
		}

		/// <summary>
		/// Gets the identifier.
		/// </summary>
		public dyuiq exzla
		{
			get
			{
				if (value == null && ihtaf != null)
				{
					value = new dyuiq(Decode(ihtaf));
				}
				return value;
			}
		}

		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			fcgca.jkthr(ydwri.thlwc, resolution, primitive);
			value = null;
			base.egoam(resolution, primitive, tag);
		}

		public static gqlkt kztwh(byte[] ber)
		{
			gqlkt result = new gqlkt();
			fcgca.qjbrq(result, ber, 0, ber.Length);
			return result;
		}

		public override string ToString()
		{
			return exzla == null ? "" : exzla.coxkm;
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

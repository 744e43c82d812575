/*
 * Converts between a bekqw extension of type wduwb.jsaqg and a list of aijra named groups, each
 * encoded as a 2-byte value. Parse reads a 2-byte outer length, a 2-byte list length and then one
 * group per two bytes, and requires rdgsj.xvdzz to accept the reader afterwards. ToExtension
 * writes the same layout. The explicit cast from bekqw and FromExtension both use Parse, and the
 * constructor refuses a list whose tacgp is true.
 */
using Rebex;
using Rebex.Buffers;
using Rebex.Net;
using Rebex.Utils;
using System;
using System.Buffers;
using System.Collections.Concurrent;

namespace mhtpo
{
	internal struct NamedGroupExtension : IEquatable<NamedGroupExtension>
	{
		public NamedGroupExtension(didvb<aijra> list)
		{
			if (list.tacgp)
			{
				throw new ArgumentNullException(et.fi(52974));
			}
			groups = list;
			isInitialized = true;
		}

		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public didvb<aijra> Groups
		{
			get
			{
				return groups;
			}
		}

		public static Func<bekqw, NamedGroupExtension> FromExtension
		{
			get
			{
				return fromExtension;
			}
		}

		public static implicit operator bekqw(NamedGroupExtension namedGroupExtension)
		{
			return namedGroupExtension.ToExtension();
		}

		public static explicit operator NamedGroupExtension(bekqw extension)
		{
			return NamedGroupExtension.Parse(extension);
		}

		private static NamedGroupExtension Parse(bekqw extension)
		{
			if (extension.slrws != wduwb.jsaqg)
			{
				throw new InvalidCastException();
			}
			didvb<byte> data = extension.qaoit;
			aijra[] value;
			using (xoyzy reader = jttgb.xsdhw.xdkwg(data))
			{
				if (reader.oyihk() < 2)
				{
					throw new kxmuw(et.fi(58903));
				}
				ushort listLength = reader.oyihk();
				// The list length must lie between 2 and 65535 and be even, since each group takes
				// two bytes; an empty list or one of odd size fails.
				if (listLength < MinListLength || listLength > MaxListLength || NamedGroupExtension.IsOddLength(listLength))
				{
					throw new kxmuw(et.fi(58903));
				}
				// Example: a list length of 6 gives 3 groups read through ReadGroup.
				int count = (int)(listLength / 2);
				value = rdgsj.okvrm<aijra>(reader, new Func<xoyzy, aijra>(NamedGroupExtension.ReadGroup), count);
				if (!rdgsj.xvdzz(reader))
				{
					throw new kxmuw(et.fi(58903));
				}
			}
			return new NamedGroupExtension((didvb<aijra>)value);
		}

		private static aijra ReadGroup(xoyzy reader)
		{
			return (aijra)reader.oyihk();
		}

		private static bool IsOddLength(ushort length)
		{
			return length % 2 != 0;
		}

		public bekqw ToExtension()
		{
			if (!this.IsInitialized)
			{
				goabp.ircev<NamedGroupExtension>();
			}
			didvb<aijra> list = this.Groups;
			// Three groups give a list length of 6 and an outer length of 8, the extra 2 covering
			// the list-length prefix.
			int listLength = (ushort)list.sozgo * 2;
			ushort length = (ushort)(listLength + 2);
			return new bjcjm<NamedGroupExtension>(wduwb.jsaqg, this, new Action<mkkwr>(writer =>
			{
				writer.rtmto(length);
				writer.rtmto((ushort)listLength);
				list.xngst(group => writer.rtmto((ushort)group));
			}), length);
		}

		/// <summary>
		/// Equality and the hash code depend only on Groups, not on IsInitialized.
		/// </summary>
		public bool Equals(NamedGroupExtension other)
		{
			return this.Groups.Equals(other.Groups);
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (obj is NamedGroupExtension)
				{
					return this.Equals((NamedGroupExtension)obj);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.Groups.GetHashCode();
		}

		public const int MinListLength = 2;

		public const int MaxListLength = 65535;

		[ReadOnlyField]
		private didvb<aijra> groups;

		[ReadOnlyField]
		private bool isInitialized;

		[ReadOnlyField]
		private static Func<bekqw, NamedGroupExtension> fromExtension = new Func<bekqw, NamedGroupExtension>(NamedGroupExtension.Parse);
	}
}

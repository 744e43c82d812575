/*
 * Represents one certificate extension as an identifier, an optional criticality flag and an
 * octet-string value, read and written through the xhzls interface. While decoding, rledk is
 * called once per child in order and returns a fresh empty object for the decoder to fill. While
 * encoding, xshbp writes the children as one sequence. Two factories build extensions directly:
 * flyob from identifier strings, and smcif from KeyUses flags packed into a bit string. The value
 * bytes are exposed only as a cached copy made on first read.
 */
using KeyUses = Rebex.Security.Certificates.KeyUses;

namespace przdo
{
	public class dllyv : xhzls
	{
		private gqlkt oid;

		private fwwts critical;

		private iwlcz value;

		private byte[] valueCopy;

		public dllyv(string oid, bool critical, byte[] value) : this(new dyuiq(oid), critical, value)
		{
		}

		internal dllyv(dyuiq oid, bool critical, byte[] value)
		{
			this.oid = new gqlkt(oid);
			// The flag object is kept only when critical is true. A non-critical extension
			// therefore encodes without the boolean, and kdwyw reads false from the null field.
			if (critical)
			{
				this.critical = new fwwts(critical);
			}
			this.value = new iwlcz(value);
		}

		internal dllyv()
		{
		}

		public static dllyv flyob(bool critical, params string[] values)
		{
			ddtfb sequence = new ddtfb();
			foreach (string value in values)
			{
				sequence.Add(new gqlkt(value));
			}
			// Builds an extension with identifier 2.5.29.37 from a sequence of
			// identifiers, one per string given.
			return new dllyv(new dyuiq("2.5.29.37"), critical, qiytt.dznqq(sequence));
		}

		public static dllyv smcif(KeyUses flags)
		{
			zvujo bits = dllyv.EncodeFlags(flags);
			return new dllyv(new dyuiq("2.5.29.15"), true, bits.natnx());
		}

		private static zvujo EncodeFlags(KeyUses flags)
		{
			int value = (int)flags & 65535;
			// bitCount ends as one past the position of the highest flag set, counting the 128 bit
			// as position 0. With 128 alone it is 1, giving one byte with 7 unused bits. With no
			// flags it is 0, giving one zero byte with 8 unused bits.
			int bitCount = (((int)flags & 128) != 0) ? 1 : 0;
			if ((flags & KeyUses.NonRepudiation) != 0)
			{
				bitCount = 2;
			}
			if ((flags & KeyUses.KeyEncipherment) != 0)
			{
				bitCount = 3;
			}
			if ((flags & KeyUses.DataEncipherment) != 0)
			{
				bitCount = 4;
			}
			if ((flags & KeyUses.KeyAgreement) != 0)
			{
				bitCount = 5;
			}
			if ((flags & KeyUses.KeyCertSign) != 0)
			{
				bitCount = 6;
			}
			if ((flags & KeyUses.CrlSign) != 0)
			{
				bitCount = 7;
			}
			if ((flags & KeyUses.EncipherOnly) != 0)
			{
				bitCount = 8;
			}
			if ((flags & KeyUses.DecipherOnly) != 0)
			{
				bitCount = 9;
			}
			bool fitsInOneByte = bitCount <= 8;
			if (fitsInOneByte)
			{
				return new zvujo(new byte[]
				{
					(byte)value
				}, 8 - bitCount);
			}
			// Nine significant bits need two bytes, written low byte first, with 16 - 9 = 7 unused
			// bits.
			return new zvujo(new byte[]
			{
				(byte)(value & 255),
				(byte)(value >> 8 & 255)
			}, 16 - bitCount);
		}

		public string sozax
		{
			get
			{
				return this.oid.exzla.coxkm;
			}
		}

		public bool kdwyw
		{
			get
			{
				bool flag = this.critical == null;
				bool result;
				if (flag)
				{
					result = false;
				}
				else
				{
					result = this.critical.ybvfu();
				}
				return result;
			}
		}

		public byte[] pncij
		{
			get
			{
				// The clone is made once and the same array is returned afterwards, so a caller's
				// changes to it are seen by later callers.
				if (this.valueCopy == null)
				{
					this.valueCopy = (byte[])this.value.ihtaf.Clone();
				}
				return this.valueCopy;
			}
		}

		void xhzls.egoam(ydwri tag, bool constructed, int index)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
			case 0:
				this.oid = new gqlkt();
				return this.oid;
			case 1:
				// Tag 1 at index 1 is the criticality boolean, which moves the value to index 2.
				// Index 2 is refused once the value has already been read at index 1.
				if ((int)tag == 1)
				{
					this.critical = new fwwts();
					return this.critical;
				}
				this.value = new iwlcz();
				return this.value;
			case 2:
				if (this.value != null)
				{
					return null;
				}
				this.value = new iwlcz();
				return this.value;
			default:
				return null;
			}
		}

		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		void xhzls.qqtyr()
		{
		}

		void xhzls.xshbp(qiytt writer)
		{
			if (this.critical != null)
			{
				writer.upmga(new xhzls[]
				{
					this.oid,
					this.critical,
					this.value
				});
			}
			else
			{
				writer.upmga(new xhzls[]
				{
					this.oid,
					this.value
				});
			}
		}
	}
}

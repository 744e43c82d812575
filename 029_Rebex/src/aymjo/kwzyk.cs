using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.Security.Certificates;

namespace aymjo
{
	/// <summary>
	/// Represents a list of certificate names in the authorities extension.
	/// </summary>
	/// <remarks>
	/// The <see href="https://tools.ietf.org/html/draft-ietf-tls-tls13-28#section-4.2.4">certificate authorities extension format</see> is defined
	/// as follows:
	/// <code>
	/// opaque DistinguishedName&lt;1..2^16-1&gt;;
	///
	/// struct {
	///     DistinguishedName authorities&lt;3..2^16-1&gt;;
	/// } CertificateAuthoritiesExtension;
	/// </code>
	/// </remarks>
	internal class kwzyk : ohzsi, IEquatable<kwzyk>
	{
		/// <summary>
		/// The minimum length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// struct {
		///     DistinguishedName authorities&lt;3..2^16-1&gt;;
		/// } CertificateAuthoritiesExtension;
		/// </code>
		/// </remarks>
		public const int frlnx = 5;

		/// <summary>
		/// The maximum length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// struct {
		///     DistinguishedName authorities&lt;3..2^16-1&gt;;
		/// } CertificateAuthoritiesExtension;
		/// </code>
		/// </remarks>
		public const int gnrrt = 65535;

		/// <summary>
		/// The minimum data length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// opaque DistinguishedName&lt;1..2^16-1&gt;;
		/// </code>
		/// </remarks>
		public const int wtgcp = 3;

		/// <summary>
		/// The maximum data length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// opaque DistinguishedName&lt;1..2^16-1&gt;;
		/// </code>
		/// </remarks>
		public const int hhdar = 65535;

		/// <summary>
		/// The minimum name length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// opaque DistinguishedName&lt;1..2^16-1&gt;;
		/// </code>
		/// </remarks>
		public const int iqvaf = 1;

		/// <summary>
		/// The maximum name length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// opaque DistinguishedName&lt;1..2^16-1&gt;;
		/// </code>
		/// </remarks>
		public const int lcqob = 65535;

		private lpinh<DistinguishedName> authorities;

		private byte[][] encodedNames;

		private ushort namesLength;

		private ushort dataLength;
		private static Func<cjvbo, DistinguishedName> nameReader = ReadDistinguishedName;

		/// <summary>
		/// The CertificateAuthorities extension constructor.
		/// </summary>
		/// <param name="rawData">The raw sequence.</param>
		/// <param name="formatVersion">The format version.</param>
		public kwzyk(lpinh<byte> rawData, lfflc formatVersion)
			: base((xblaa)47, rawData, formatVersion)
		{
			ParseRawData();
		}

		/// <summary>
		/// The certificate authorities extension constructor.
		/// </summary>
		/// <param name="authorities">Identifiers of the server certificate authorities.</param>
		/// <param name="formatVersion">The format version.</param>
		public kwzyk(lpinh<DistinguishedName> authorities, lfflc formatVersion)
			: base((xblaa)47, formatVersion)
		{
			// An empty authority list is rejected.
			if (authorities.swjme)
			{
				throw new ArgumentException("authorities");
			}
			this.authorities = authorities;
		}

		/// <summary>
		/// Gets the server certificate authority identifiers.
		/// </summary>
		public lpinh<DistinguishedName> teivd
		{
			get
			{
				return authorities;
			}
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		public bool Equals(kwzyk other)
		{
			// Equality compares the formatted text, so two lists that format to the same string
			// are equal.
			return FormatAuthorities().Equals(other.FormatAuthorities());
		}

		public override string ToString()
		{
			return FormatAuthorities();
		}

		protected override ushort fnszw()
		{
			int length = 0;
			encodedNames = new byte[teivd.slutq][];
			for (int i = 0; i < authorities.tcgck; i++)
			{
				byte[] name = authorities[i].ToArray();
				encodedNames[i] = name;
				// Each name costs its encoded bytes plus a 2-byte length prefix. Example: names of
				// 20 and 30 bytes give 22+32 = 54, so dataLength is 56.
				length += name.Length + 2;
			}
			namesLength = (ushort)length;
			dataLength = (ushort)(namesLength + 2);
			return dataLength;
		}

		protected override void uokls(ngmaz writer)
		{
			// Relies on fnszw having run first to fill encodedNames and both lengths.
			writer.xdetw(dataLength);
			writer.xdetw(namesLength);
			byte[][] names = encodedNames;
			for (int i = 0; i < names.Length; i++)
			{
				byte[] name = names[i];
				writer.xdetw((ushort)name.Length);
				writer.ddqyj(name);
			}
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is kwzyk && Equals((kwzyk)obj);
		}

		public override int GetHashCode()
		{
			return FormatAuthorities().GetHashCode();
		}

		private void ParseRawData()
		{
			cjvbo reader = bzdty.hghau.kgoiy(fsgsp);
			try
			{
				ushort length = reader.ylusb();
				// A minimum of 5 covers the 2-byte list length, a 2-byte name length, and at least
				// one name byte.
				if (length < 5 || length > 65535)
				{
					throw new drpja("Invalid raw (byte[]) data for extension.");
				}
				ushort listLength = reader.ylusb();
				// The list must hold at least one name: a 2-byte prefix plus 1 byte makes 3.
				if (listLength < 3 || length > 65535)
				{
					throw new drpja("Invalid raw (byte[]) data for extension.");
				}
				authorities = rplnv.ztuyd<DistinguishedName>(reader, nameReader, listLength);
				// Any bytes left after the list make the extension invalid.
				if (!rplnv.wpddc(reader))
				{
					throw new drpja("Invalid raw (byte[]) data for extension.");
				}
			}
			finally
			{
				if (reader != null)
				{
					((IDisposable)reader).Dispose();
				}
			}
		}

		private static DistinguishedName ReadDistinguishedName(cjvbo reader)
		{
			ushort length = reader.ylusb();
			// Zero-length names are rejected.
			if (length < 1 || length > 65535)
			{
				throw new drpja("Invalid raw (byte[]) data for extension.");
			}
			return new DistinguishedName(reader.unzli((int)length));
		}

		private string FormatAuthorities()
		{
			string text = string.Empty;
			using (lpinh<DistinguishedName>.ffcgb enumerator = teivd.jvzzb())
			{
				while (enumerator.MoveNext())
				{
					DistinguishedName current = enumerator.Current;
					text = (!current.ToString().Equals(string.Empty)) ? (text + ";" + current) : current.ToString();
				}
				return text;
			}
		}
	}
}

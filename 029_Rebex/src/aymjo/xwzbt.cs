using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex;
using Rebex.Net;

namespace aymjo
{
	/// <summary>
	/// Represents the application layer protocol negotiation <see cref="T:aymjo.ohzsi" /> extension.
	/// </summary>
	/// <remarks>
	/// The <see href="https://tools.ietf.org/html/rfc7301#section-3.1">AppLayerProtocolNegotiation format</see> is defined
	/// as follows:
	/// <code>
	/// opaque ProtocolName&lt;1..2^8-1&gt;;
	///
	/// struct {
	///     ProtocolName protocol_name_list&lt;2..2^16-1&gt;
	/// } ProtocolNameList;
	/// </code>
	/// </remarks>
	internal class xwzbt : ohzsi, IEquatable<xwzbt>
	{
		/// <summary>
		/// The minimum ALPN-extension data length constant.
		/// </summary>
		private const int MinimumDataLength = 2;

		/// <summary>
		/// The maximum ALPN-extension data length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// ProtocolName protocol_name_list&lt;2..2^16-1&gt;;
		/// </code>
		/// </remarks>
		private const int MaximumDataLength = 65535;

		/// <summary>
		/// The minimum protocol name length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// opaque ProtocolName&lt;1..2^8-1&gt;;
		/// </code>
		/// </remarks>
		private const int MinimumNameLength = 1;

		/// <summary>
		/// The maximum protocol neme length constant.
		/// </summary>
		/// <remarks>
		/// <code>
		/// opaque ProtocolName&lt;1..2^8-1&gt;;
		/// </code>
		/// </remarks>
		private const int MaximumNameLength = 255;

		/// <summary>
		/// The exception message when the length of the UTF8-encoded protocol name is invalid.
		/// </summary>
		private const string InvalidNameLengthMessage = "AppLayerProtocolNegotiation extension - invalid length of the utf8 encoded protocol name.";

		/// <summary>
		/// The exception message when the server selected more than one protocol in protocols list.
		/// </summary>
		private const string MultipleProtocolsMessage = "AppLayerProtocolNegotiation extension - only one selected application protocol is allowed.";

		private odbhi<string> protocolNames;

		private bool isClientSent;

		private bool isServerSent;

		private odbhi<lpinh<byte>> encodedNames;

		private int namesLength;

		private ushort dataLength;
		private static Func<cjvbo, string> nameReader = ReadProtocolName;

		/// <summary>
		/// The AppLayerProtocolNegotiation extension constructor.
		/// </summary>
		/// <param name="appProtocolNames">The protocols.</param>
		/// <param name="formatVersion">The format version.</param>
		public xwzbt(odbhi<string> appProtocolNames, lfflc formatVersion)
			: base((xblaa)16, formatVersion)
		{
			// An empty name list is rejected. A client must offer at least one protocol, and a
			// server must select one.
			if (appProtocolNames.fnnnp)
			{
				throw new ArgumentException("appProtocolNames");
			}
			protocolNames = appProtocolNames;
			// The nxhmr format means a client-sent list; any other format means the server's
			// single selection. The two flags are always opposite.
			isClientSent = formatVersion == lfflc.nxhmr;
			isServerSent = formatVersion != lfflc.nxhmr;
		}

		/// <summary>
		/// The APLN constructor for further deserialization of the <see cref="T:aymjo.xwzbt" /> extensions.
		/// </summary>
		/// <param name="rawData">The raw sequence.</param>
		/// <param name="formatVersion">The format version.</param>
		public xwzbt(lpinh<byte> rawData, lfflc formatVersion)
			: base((xblaa)16, rawData, formatVersion)
		{
			ParseRawData();
		}

		/// <summary>
		/// Gets the supported application layer protocol names.
		/// </summary>
		public odbhi<string> rekfa
		{
			get
			{
				return protocolNames;
			}
		}

		/// <summary>
		/// Determines whether the current <see cref="T:aymjo.ohzsi" /> extension is client or server-sent.
		/// </summary>
		/// <value>
		///   <c>true</c> if the current <see cref="T:aymjo.ohzsi" /> extension is sent from client to server; otherwise, <c>false</c>.
		/// </value>
		public bool bqzgn
		{
			get
			{
				return isClientSent;
			}
		}

		/// <summary>
		/// Determines whether the current <see cref="T:aymjo.ohzsi" /> extension is client or server-sent.
		/// </summary>
		/// <value>
		///   <c>true</c> if the current <see cref="T:aymjo.ohzsi" /> extension is sent from server to client; otherwise, <c>false</c>.
		/// </value>
		public bool nsjnv
		{
			get
			{
				return isServerSent;
			}
		}

		/// <summary>
		/// Gets the selected application layer protocol name.
		/// </summary>
		public string nsewf
		{
			get
			{
				return protocolNames.shsrt;
			}
		}

		private void ParseRawData()
		{
			if (cpydp == lfflc.nxhmr)
			{
				ParseClientData();
			}
			else
			{
				ParseServerData();
			}
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		public bool Equals(xwzbt other)
		{
			// Equality covers direction and names. Two extensions with the same names but opposite
			// directions are not equal.
			return isClientSent == other.isClientSent && isServerSent == other.isServerSent && protocolNames.Equals(other.protocolNames);
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is xwzbt && Equals((xwzbt)obj);
		}

		public override int GetHashCode()
		{
			// The hash uses the formatted name text, so it stays consistent with ToString-style
			// output rather than with list identity.
			return (FormatProtocolNames().GetHashCode() * 397 ^ isClientSent.GetHashCode()) * 397 ^ isServerSent.GetHashCode();
		}

		protected override ushort fnszw()
		{
			// Must be reset first, because EncodeName adds to namesLength. Without the reset, a
			// second call to fnszw would count every name twice.
			namesLength = 0;
			// The ejdsy branch encodes every name. The other branch encodes only the single
			// selected name, shsrt.
			if (protocolNames.ejdsy)
			{
				lpinh<byte>[] names = new lpinh<byte>[protocolNames.sfddh];
				for (int i = 0; i < protocolNames.sfddh; i++)
				{
					string name = protocolNames[i];
					names[i] = (lpinh<byte>)EncodeName(name);
				}
				encodedNames = (odbhi<lpinh<byte>>)names;
			}
			else
			{
				encodedNames = new odbhi<lpinh<byte>>((lpinh<byte>)EncodeName(protocolNames.shsrt));
			}
			// Each name costs its UTF-8 bytes plus a 1-byte length, and the 2-byte list-length
			// prefix is added on top. Example: "h2" and "http/1.1" give (2+1)+(8+1) = 12, so the
			// data length is 14.
			dataLength = (ushort)(namesLength + 2);
			// The data length must fall in the range 2 to 65535.
			ValidateDataLength(dataLength);
			return dataLength;
		}

		private byte[] EncodeName(string name)
		{
			byte[] nameBytes = EncodeUtf8(name);
			ValidateNameLength(nameBytes.Length);
			namesLength += nameBytes.Length + 1;
			return nameBytes;
		}

		protected override void uokls(ngmaz writer)
		{
			// Relies on fnszw having run first, because fnszw fills encodedNames, namesLength and
			// dataLength. The layout is the outer length, then the list length, then each name as
			// a 1-byte length followed by its bytes.
			writer.xdetw(dataLength);
			writer.xdetw((ushort)namesLength);
			using (odbhi<lpinh<byte>>.rutmd enumerator = encodedNames.gtzmx())
			{
				while (enumerator.MoveNext())
				{
					lpinh<byte> name = enumerator.Current;
					writer.csrcd((byte)name.tcgck);
					mtfyi.bltxh(writer, name);
				}
			}
		}

		public override string ToString()
		{
			string names = FormatProtocolNames();
			if (!nsjnv)
			{
				return yvbhm.qjjot("Protocols: {0}", (object)names);
			}
			return yvbhm.qjjot("SelectedProtocol: {0}", (object)nsewf);
		}

		private void ParseServerData()
		{
			cjvbo reader = bzdty.hghau.kgoiy(fsgsp);
			try
			{
				ValidateDataLength(reader.ylusb());
				ushort listLength = reader.ylusb();
				lpinh<string> names = ReadProtocolNames(reader, listLength);
				// A server response must name exactly one protocol. Zero names or several names
				// are both rejected.
				if (names.tcgck != 1)
				{
					throw new cffcx("AppLayerProtocolNegotiation extension - only one selected application protocol is allowed.");
				}
				protocolNames = (odbhi<string>)names.ngnoo();
				isClientSent = false;
				isServerSent = true;
				// Bytes left over after the list make the whole extension invalid.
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

		private static string DecodeName(byte[] nameBytes)
		{
			return EncodingTools.UTF8.GetString(nameBytes);
		}

		private void ParseClientData()
		{
			cjvbo reader = bzdty.hghau.kgoiy(fsgsp);
			try
			{
				ValidateDataLength(reader.ylusb());
				ushort listLength = reader.ylusb();
				protocolNames = (odbhi<string>)ReadProtocolNames(reader, listLength).caaet();
				isClientSent = true;
				isServerSent = false;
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

		private static lpinh<string> ReadProtocolNames(cjvbo reader, int length)
		{
			return rplnv.ztuyd<string>(reader, nameReader, length);
		}

		private static string ReadProtocolName(cjvbo reader)
		{
			// A zero length byte is rejected. A single byte can never exceed 255.
			byte length = reader.ptnuq();
			ValidateNameLength(length);
			return DecodeName(reader.unzli((int)length));
		}

		private string FormatProtocolNames()
		{
			if (!nsjnv)
			{
				// A client list is formatted with one name per line.
				return Enumerable.Aggregate<string, StringBuilder>((IEnumerable<string>)rekfa, new StringBuilder(), (StringBuilder builder, string name) => builder.AppendLine(name)).ToString();
			}
			return nsewf;
		}

		private static void ValidateDataLength(int length)
		{
			// Used for both encoding and parsing. Lengths outside 2 to 65535 are rejected.
			if (length > 65535 || length < 2)
			{
				throw new drpja("Invalid raw (byte[]) data for extension.");
			}
		}

		private static byte[] EncodeUtf8(string text)
		{
			return EncodingTools.UTF8.GetBytes(text);
		}

		private static void ValidateNameLength(int length)
		{
			// The limit applies to the UTF-8 byte count, not to characters. A multi-byte name can
			// therefore fail with fewer than 255 characters.
			if (length > 255 || length < 1)
			{
				throw new drpja("AppLayerProtocolNegotiation extension - invalid length of the utf8 encoded protocol name.");
			}
		}
	}
}

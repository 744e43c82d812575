/*
 * Models TLS 1.3 handshake extensions for server names, certificate status requests and supported
 * versions. It also holds an extension type that cannot be serialized, a coordinate pair,
 * key-schedule label constants, a disposable container of hello settings and a store of keys per
 * group. Each extension derives from alioc and has two constructors: one builds it from values,
 * the other parses raw bytes. nklvt computes the body length and caches intermediate lengths, and
 * lrukx writes those cached values, so nklvt must run before lrukx for the output to be
 * consistent. The settings and key-store classes guard their members against use after disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;

namespace idwzl
{
	/// <summary>
	/// Server name extension (type 0) holding a list of ivycu names. It is either built from names
	/// that each pass sglms, or parsed from raw bytes.
	/// </summary>
	internal class ucnss : alioc, IEquatable<ucnss>
	{
		private const ushort ExtensionTypeValue = 0;

		public const int pkrci = 1;

		public const int jyztz = 65535;

		public const int jzfqx = 1;

		public const int ualen = 65535;

		public const int qqlhz = 1;

		public const int dnwun = 2;

		public const int ccmer = 2;

		private const string InvalidNameLengthMessage = "SniExtension - invalid name length.";

		/// <summary>
		/// Set by the value constructor or by ParseData. Read by wjqrn, nklvt, lrukx and equality.
		/// </summary>
		[oasrs]
		private gplik<ivycu> hostNames;

		/// <summary>
		/// Cached by nklvt and written by lrukx as the inner list length.
		/// </summary>
		private ushort nameListLength;

		/// <summary>
		/// Cached by nklvt and written first by lrukx. It stays 0 when nklvt takes its early-return
		/// path.
		/// </summary>
		private ushort dataLength;

		[oasrs]
		private static Func<apdrh, ivycu> ServerNameReader = new Func<apdrh, ivycu>(ReadServerName);

		public ucnss(gplik<ivycu> names, hbord messageType)
			: base((hknxx)0, messageType)
		{
			// Every name is checked before hostNames is assigned, so one invalid name rejects the
			// whole list.
			foreach (ivycu item in names)
			{
				if (!item.sglms)
				{
					throw new ArgumentException("Host name must be valid.");
				}
			}
			hostNames = names;
		}

		public ucnss(supgy<byte> data, hbord messageType)
			: base((hknxx)0, data, messageType)
		{
			ParseData();
		}

		public gplik<ivycu> wjqrn
		{
			get
			{
				return hostNames;
			}
		}

		public bool qiwby()
		{
			return wjqrn.arngb;
		}

		/// <summary>
		/// True when there is a single name. Otherwise names are grouped by their uxrsv type, and
		/// the result is false if any type occurs twice, for example two names of the same type.
		/// </summary>
		public bool zcgyk
		{
			get
			{
				if (hostNames.ugpij)
				{
					return true;
				}
				return !hostNames.GroupBy((ivycu name) => name.uxrsv).Any((IGrouping<ubbtv, ivycu> group) => group.Count() > 1);
			}
		}

		private void ParseData()
		{
			using apdrh reader = pdvwg.xgssu.ghxnx(srhwh);
			// The first 16-bit value is the outer length. Zero means an empty body, so hostNames
			// becomes jyiin and nothing more is read.
			ushort length = reader.cslix();
			if (length == 0)
			{
				hostNames = supgy<ivycu>.jyiin;
				return;
			}
			if (length < 2)
			{
				nizjk();
			}
			int listLength = reader.cslix();
			// The buffer must hold exactly the two 2-byte length fields plus the list. A
			// listLength of 14 requires srhwh.gecka to be 18.
			if (listLength < 1 || listLength > 65535 || 4 + listLength != srhwh.gecka)
			{
				nizjk();
			}
			// Entries are decoded with ServerNameReader over listLength bytes. The ujszk result on
			// the reader then decides whether nizjk is called.
			hostNames = (gplik<ivycu>)dauak.zpjwg(reader, ServerNameReader, listLength);
			if (!dauak.ujszk(reader))
			{
				nizjk();
			}
		}

		public bool Equals(ucnss other)
		{
			return hostNames.Equals(other.hostNames);
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is ucnss && Equals((ucnss)obj);
		}

		public override int GetHashCode()
		{
			return hostNames.GetHashCode();
		}

		/// <summary>
		/// For one name, the list length is 1 type byte + 2 length bytes + bepnz. For several
		/// names, those three parts are summed per name. A single name with bepnz 11 gives
		/// nameListLength 14 and dataLength 16.
		/// </summary>
		protected override ushort nklvt()
		{
			if (hostNames.arngb)
			{
				return 0;
			}
			nameListLength = (wjqrn.ugpij ? ((ushort)(3 + wjqrn.oreul.bepnz)) : ((ushort)wjqrn.itptk.Aggregate(0, (int total, ivycu name) => total + 1 + 2 + name.bepnz)));
			dataLength = (ushort)(nameListLength + 2);
			return dataLength;
		}

		/// <summary>
		/// Writes the 2-byte data length and the 2-byte list length, then for each name its type
		/// byte, its 2-byte length and its ASCII bytes.
		/// </summary>
		protected override void lrukx(hhquf writer)
		{
			writer.mzeua(dataLength);
			if (dataLength == 0)
			{
				return;
			}
			writer.mzeua(nameListLength);
			foreach (ivycu item in hostNames)
			{
				writer.yqvca((byte)item.uxrsv);
				writer.mzeua((ushort)item.bepnz);
				writer.agczq(Rebex.EncodingTools.ASCII.GetBytes((string)item));
			}
		}

		/// <summary>
		/// Reads a type byte, which must pass bjusw.junfe or a semantic exception is thrown. It
		/// then reads a 16-bit length that must not be 0, and the name text of that length.
		/// </summary>
		private static ivycu ReadServerName(apdrh reader)
		{
			ubbtv nameType = (ubbtv)reader.xkfob();
			if (!bjusw.junfe(nameType))
			{
				throw new Rebex.Net.Tls13.Tls13SemanticException("Unsupported SNI name type.");
			}
			int length = reader.cslix();
			if (length < 1 || length > 65535)
			{
				throw new Rebex.Net.Tls13.Tls13SyntaxException("SniExtension - invalid name length.");
			}
			string text = dauak.kuxtx(reader, length);
			return new ivycu(text, nameType);
		}
	}
	/// <summary>
	/// Certificate status request extension (type 5). Its data constructor parses differently for
	/// each message type: a request form, a response form carrying an OCSP response (zvdxm), or an
	/// empty form.
	/// </summary>
	internal class dlzoq : alioc, IEquatable<dlzoq>
	{
		private const ushort DataLength = 5;

		public const int odrku = 5;

		public const int sgfvw = 0;

		public const int ufzrv = 4;

		public const int alnwk = 65535;

		private const string InvalidStatusTypeMessage = "StatusRequestExtension - Invalid CertificateStatusType.";

		private const string EmptyResponseMessage = "StatusRequestExtension - Invalid OcspResponse length (0 bytes).";

		private const string ResponseParsingErrorMessage = "StatusRequestExtension - An exception occured while parsing OCSP response.";

		/// <summary>
		/// One shared instance built for message type 1 and exposed through zmirm.
		/// </summary>
		private static readonly dlzoq DefaultInstance = new dlzoq((hbord)1);

		private kfstl<zvdxm> ocspResponse;

		public ontwy zykgy
		{
			get
			{
				return ontwy.zzurd;
			}
		}

		public kfstl<zvdxm> pijof
		{
			get
			{
				return ocspResponse;
			}
			private set
			{
				ocspResponse = value;
			}
		}

		public bool mucws
		{
			get
			{
				return pijof.znyfr;
			}
		}

		public static dlzoq zmirm
		{
			get
			{
				return DefaultInstance;
			}
		}

		/// <summary>
		/// Requires the base condition and also that the parent message type is biuym.
		/// </summary>
		public override bool qtoxp
		{
			get
			{
				return base.qtoxp && fwkwj == hbord.biuym;
			}
		}

		public dlzoq(hbord messageType)
			: base((hknxx)5, messageType, 5)
		{
			// The request form starts with no OCSP response.
			pijof = kfstl<zvdxm>.oacfq;
		}

		public dlzoq(supgy<byte> data, hbord messageType)
			: base((hknxx)5, data, messageType)
		{
			// The parent message type picks the layout: biuym is a request, nqhtf a response with
			// OCSP data, ggfae an empty body. Any other type throws a Tls13Exception carrying an
			// hmyfa alert.
			switch (messageType)
			{
			case hbord.biuym:
				ParseRequest();
				break;
			case hbord.nqhtf:
				ParseResponse();
				break;
			case hbord.ggfae:
				ParseEmpty();
				break;
			default:
				throw new Rebex.Net.Tls13.Tls13Exception(new hmyfa((whvgh)2, (fjxam)80));
			}
		}

		/// <summary>
		/// Wraps a response that was already parsed. The length passed to the base is 0, unlike the
		/// 5 used by the request constructor.
		/// </summary>
		public dlzoq(hbord messageType, zvdxm response)
			: base((hknxx)5, messageType, 0)
		{
			pijof = response;
		}

		public bool Equals(dlzoq other)
		{
			if (object.ReferenceEquals(null, other))
			{
				return false;
			}
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}
			if (base.Equals(other))
			{
				// Instances are equal when the base comparison matches and the OCSP responses
				// match through wbbhd.
				return pijof.wbbhd(other.pijof);
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((dlzoq)obj);
		}

		public override int GetHashCode()
		{
			// Combines the base hash with the response hash, using 397 as the multiplier.
			return base.GetHashCode() * 397 ^ pijof.GetHashCode();
		}

		public override string ToString()
		{
			return buqhy.zkafa("{0}, ParentMessageType: {1}, HasOcspResponse: {2}", base.ToString(), fwkwj, mucws);
		}

		/// <summary>
		/// The length is fixed: 1 status-type byte plus two empty 2-byte lists, giving 5.
		/// </summary>
		protected override ushort nklvt()
		{
			return 5;
		}

		/// <summary>
		/// Always writes the request form: length 5, the status type, then zero-length responder
		/// IDs and zero-length request extensions, 7 bytes in all.
		/// </summary>
		protected override void lrukx(hhquf writer)
		{
			writer.mzeua(5);
			writer.yqvca((byte)zykgy);
			writer.mzeua(0);
			writer.mzeua(0);
		}

		private void ParseRequest()
		{
			using apdrh reader = pdvwg.xgssu.ghxnx(srhwh);
			ushort length = reader.cslix();
			// The smallest valid request body is 5 bytes: a type byte and two 2-byte lengths.
			if (length < 5 || length > 65535)
			{
				nizjk();
			}
			ontwy statusType = (ontwy)reader.xkfob();
			if (statusType != ontwy.zzurd)
			{
				throw new Rebex.Net.Tls13.Tls13SemanticException("StatusRequestExtension - Invalid CertificateStatusType.");
			}
			// Responder IDs and request extensions are skipped by their lengths and not kept.
			ushort responderIdsLength = reader.cslix();
			reader.zmbrt(responderIdsLength);
			ushort requestExtensionsLength = reader.cslix();
			reader.zmbrt(requestExtensionsLength);
			if (!dauak.ujszk(reader))
			{
				nizjk();
			}
		}

		/// <summary>
		/// The empty form accepts only a zero outer length.
		/// </summary>
		private void ParseEmpty()
		{
			using apdrh reader = pdvwg.xgssu.ghxnx(srhwh);
			ushort length = reader.cslix();
			if (length != 0)
			{
				nizjk();
			}
		}

		private void ParseResponse()
		{
			using apdrh reader = pdvwg.xgssu.ghxnx(srhwh);
			ushort length = reader.cslix();
			// At least 4 bytes are needed for a type byte plus the response length.
			if (length < 4 || length > 65535)
			{
				nizjk();
			}
			ontwy statusType = (ontwy)reader.xkfob();
			if (statusType != ontwy.zzurd)
			{
				throw new Rebex.Net.Tls13.Tls13SemanticException("StatusRequestExtension - Invalid CertificateStatusType.");
			}
			// The response length comes from dauak.duxpg. An empty response is rejected before any
			// bytes are read.
			nzgya responseLength = dauak.duxpg(reader);
			if ((int)responseLength == 0)
			{
				throw new Rebex.Net.Tls13.Tls13SemanticException("StatusRequestExtension - Invalid OcspResponse length (0 bytes).");
			}
			supgy<byte> buffer = reader.grilc((int)responseLength);
			// A CryptographicException while parsing the response is rethrown as a Tls13Exception
			// with an hmyfa alert, keeping the original exception as the inner exception.
			try
			{
				pijof = zvdxm.vehwi(buffer);
			}
			catch (System.Security.Cryptography.CryptographicException innerException)
			{
				throw new Rebex.Net.Tls13.Tls13Exception("StatusRequestExtension - An exception occured while parsing OCSP response.", innerException, new hmyfa((whvgh)2, (fjxam)113));
			}
			if (!dauak.ujszk(reader))
			{
				nizjk();
			}
		}
	}
	/// <summary>
	/// Supported versions extension (type 43). A message of type ggfae carries one selected
	/// version; every other message carries a list whose length is counted in bytes.
	/// </summary>
	internal class gskha : alioc, IEquatable<gskha>
	{
		private const int MinLength = 2;

		private const int MaxLength = 254;

		[oasrs]
		private gplik<vgdns> versions;

		private ushort dataLength;

		private int listLength;

		[oasrs]
		private static Func<apdrh, vgdns> VersionReader = new Func<apdrh, vgdns>(ReadVersion);

		public gplik<vgdns> ptvne
		{
			get
			{
				return versions;
			}
		}

		public vgdns bocot
		{
			get
			{
				return versions.oreul;
			}
		}

		public bool wktkq
		{
			get
			{
				return fwkwj == hbord.biuym;
			}
		}

		/// <summary>
		/// True only when the message type is ggfae and exactly one version is held, which selects
		/// the 2-byte single-version encoding.
		/// </summary>
		public bool cshjo
		{
			get
			{
				return fwkwj == hbord.ggfae && versions.ugpij;
			}
		}

		public gskha(gplik<vgdns> supportedVersions, hbord messageType)
			: base((hknxx)43, messageType)
		{
			// A list for which arngb is true is rejected with ArgumentNullException.
			if (supportedVersions.arngb)
			{
				throw new ArgumentNullException("versions");
			}
			versions = supportedVersions;
		}

		public gskha(supgy<byte> data, hbord messageType)
			: base((hknxx)43, data, messageType)
		{
			Parse();
		}

		/// <summary>
		/// Reports whether vgdns.rkadq is among the held versions, checking the single-version case
		/// directly.
		/// </summary>
		public bool zapyp()
		{
			if (versions.ugpij)
			{
				return versions.oreul == vgdns.rkadq;
			}
			foreach (vgdns item in ptvne)
			{
				if (item == vgdns.rkadq)
				{
					return true;
				}
			}
			return false;
		}

		public bool Equals(gskha other)
		{
			// Compares the lists, the first version and the two derived flags.
			if (ptvne.Equals(other.ptvne) && bocot == other.bocot && wktkq == other.wktkq)
			{
				return cshjo == other.cshjo;
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is gskha && Equals((gskha)obj);
		}

		public override int GetHashCode()
		{
			int hashCode = ptvne.GetHashCode();
			hashCode = hashCode * 397 ^ (ushort)bocot;
			hashCode = hashCode * 397 ^ wktkq.GetHashCode();
			return hashCode * 397 ^ cshjo.GetHashCode();
		}

		/// <summary>
		/// In the selected form the body is 2 bytes. In the list form, two versions give listLength
		/// 4 and dataLength 5: one count byte plus four version bytes.
		/// </summary>
		protected override ushort nklvt()
		{
			if (cshjo)
			{
				dataLength = 2;
			}
			else
			{
				listLength = ptvne.dpitr * 2;
				dataLength = (ushort)(listLength + 1);
			}
			return dataLength;
		}

		/// <summary>
		/// Both forms start with the 2-byte data length. The list form then writes a 1-byte byte
		/// count and each version as 16 bits.
		/// </summary>
		protected override void lrukx(hhquf writer)
		{
			if (cshjo)
			{
				writer.mzeua(dataLength);
				writer.mzeua((ushort)versions.oreul);
				return;
			}
			writer.mzeua(dataLength);
			writer.yqvca((byte)listLength);
			foreach (vgdns item in versions)
			{
				writer.mzeua((ushort)item);
			}
		}

		private void Parse()
		{
			if (fwkwj == hbord.ggfae)
			{
				ParseSelectedVersion();
			}
			else
			{
				ParseVersionList();
			}
		}

		private void ParseVersionList()
		{
			using apdrh reader = pdvwg.xgssu.ghxnx(srhwh);
			// The outer length is read as a signed 16-bit value and must be between 2 and 254.
			short length = reader.zkgyp();
			if (length < 2 || length > 254)
			{
				nizjk();
			}
			byte byteCount = reader.xkfob();
			// Each version takes two bytes, so an odd byte count cannot be a valid list.
			if (IsOdd(byteCount))
			{
				nizjk();
			}
			int count = byteCount / 2;
			// A count of 1 reads one version directly. Larger counts go through dauak.jsvmf, so a
			// byte count of 6 yields three versions.
			versions = (count == 1) ? ((gplik<vgdns>)ReadVersion(reader)) : ((gplik<vgdns>)dauak.jsvmf(reader, VersionReader, count));
			if (!dauak.ujszk(reader))
			{
				nizjk();
			}
		}

		private static vgdns ReadVersion(apdrh reader)
		{
			return (vgdns)reader.cslix();
		}

		private static bool IsOdd(byte value)
		{
			return !(value % 2 == 0);
		}

		/// <summary>
		/// The selected form reads only the length check and one version, with no check for
		/// trailing bytes.
		/// </summary>
		private void ParseSelectedVersion()
		{
			using apdrh reader = pdvwg.xgssu.ghxnx(srhwh);
			short length = reader.zkgyp();
			if (length < 2 || length > 254)
			{
				nizjk();
			}
			versions = (vgdns)reader.cslix();
		}
	}
	/// <summary>
	/// Value type holding X and Y coordinate bytes. jnafk is true only after the two-argument
	/// constructor runs; a default instance keeps it false.
	/// </summary>
	internal struct eomyb : IEquatable<eomyb>
	{
		private bool isValid;

		private supgy<byte> xCoordinate;

		private supgy<byte> yCoordinate;

		public bool jnafk
		{
			get
			{
				return isValid;
			}
			private set
			{
				isValid = value;
			}
		}

		public byte fioiu
		{
			get
			{
				return 4;
			}
		}

		public supgy<byte> jdscv
		{
			get
			{
				return xCoordinate;
			}
			private set
			{
				xCoordinate = value;
			}
		}

		public supgy<byte> hrkgc
		{
			get
			{
				return yCoordinate;
			}
			private set
			{
				yCoordinate = value;
			}
		}

		public eomyb(supgy<byte> x, supgy<byte> y)
			: this()
		{
			// Either coordinate for which ffiau is set throws ArgumentNullException. That happens
			// before any field is assigned.
			if (x.ffiau)
			{
				throw new ArgumentNullException("x");
			}
			if (y.ffiau)
			{
				throw new ArgumentNullException("y");
			}
			jdscv = x;
			hrkgc = y;
			jnafk = true;
		}

		public bool Equals(eomyb other)
		{
			// jnafk takes part in the comparison, so a default instance is not equal to a
			// constructed one.
			if (jnafk == other.jnafk && jdscv.Equals(other.jdscv))
			{
				return hrkgc.Equals(other.hrkgc);
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is eomyb && Equals((eomyb)obj);
		}

		public override int GetHashCode()
		{
			int hashCode = jnafk.GetHashCode();
			hashCode = hashCode * 397 ^ jdscv.GetHashCode();
			return hashCode * 397 ^ hrkgc.GetHashCode();
		}
	}
	/// <summary>
	/// Keeps the raw data of an extension type that has no dedicated class. Asking for its length
	/// or writing it throws NotImplementedException naming the type in ibnxd.
	/// </summary>
	internal class hwaiy : alioc
	{
		private const string UnknownExtensionMessage = "Could not process unknown extension {0}.";

		public hwaiy(hknxx extensionType, supgy<byte> data, hbord messageType)
			: base(extensionType, data, messageType)
		{
		}

		protected override void lrukx(hhquf writer)
		{
			throw new System.NotImplementedException(buqhy.hzwmp(UnknownExtensionMessage, ibnxd));
		}

		protected override ushort nklvt()
		{
			throw new System.NotImplementedException(buqhy.hzwmp(UnknownExtensionMessage, ibnxd));
		}
	}
	/// <summary>
	/// Constants for the TLS 1.3 key schedule. The label objects are built once from the "tls13 "
	/// prefix joined to each short label string.
	/// </summary>
	internal static class hsucj
	{
		public const string pkokc = "Invalid (uninitialized) extension.";

		public const string cbgpw = "Handshake messages MUST NOT span key changes.";

		public const int ccljf = 32;

		public const int udtqp = 32;

		public const byte kcuoa = 0;

		public const byte hddkr = 0;

		public const byte rszdv = 1;

		public const string njupi = "HelloRetryRequest";

		public const string txxal = "tls13 ";

		public const string rnqlr = "c e traffic";

		public const string baecw = "c hs traffic";

		public const string fhdkr = "s hs traffic";

		public const string xwufp = "c ap traffic";

		public const string zlrdl = "s ap traffic";

		public const string hhhgi = "traffic upd";

		public const string eagru = "derived";

		public const string ckqij = "key";

		public const string whwvw = "iv";

		public const string lnauw = "finished";

		public const string civvb = "res binder";

		public const string zxjyi = "res master";

		public const string jffuv = "resumption";

		public static readonly byte[] hbaqe = new byte[8] { 68, 79, 87, 78, 71, 82, 68, 1 };

		public static readonly byte[] qssws = new byte[8] { 68, 79, 87, 78, 71, 82, 68, 0 };

		/// <summary>
		/// SHA-256 of the ASCII bytes of "HelloRetryRequest", computed once when the type
		/// initializes.
		/// </summary>
		public static readonly byte[] vfioy = Rebex.Security.Cryptography.HashingAlgorithm.ComputeHash(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, System.Text.Encoding.ASCII.GetBytes("HelloRetryRequest"));

		/// <summary>
		/// Each cached label equals txxal followed by the matching short constant above, so a
		/// change to one side should be mirrored in the other.
		/// </summary>
		[oasrs]
		private static hcqhg clientEarlyTrafficLabel = new hcqhg("tls13 c e traffic");

		[oasrs]
		private static hcqhg clientHandshakeTrafficLabel = new hcqhg("tls13 c hs traffic");

		[oasrs]
		private static hcqhg serverHandshakeTrafficLabel = new hcqhg("tls13 s hs traffic");

		[oasrs]
		private static hcqhg clientApplicationTrafficLabel = new hcqhg("tls13 c ap traffic");

		[oasrs]
		private static hcqhg serverApplicationTrafficLabel = new hcqhg("tls13 s ap traffic");

		[oasrs]
		private static hcqhg trafficUpdateLabel = new hcqhg("tls13 traffic upd");

		[oasrs]
		private static hcqhg derivedLabel = new hcqhg("tls13 derived");

		[oasrs]
		private static hcqhg keyLabel = new hcqhg("tls13 key");

		[oasrs]
		private static hcqhg ivLabel = new hcqhg("tls13 iv");

		[oasrs]
		private static hcqhg finishedLabel = new hcqhg("tls13 finished");

		[oasrs]
		private static hcqhg resumptionBinderLabel = new hcqhg("tls13 res binder");

		[oasrs]
		private static hcqhg resumptionMasterLabel = new hcqhg("tls13 res master");

		[oasrs]
		private static hcqhg resumptionLabel = new hcqhg("tls13 resumption");

		public static hcqhg nfsre
		{
			get
			{
				return clientEarlyTrafficLabel;
			}
		}

		public static hcqhg qcbhd
		{
			get
			{
				return clientHandshakeTrafficLabel;
			}
		}

		public static hcqhg ozurk
		{
			get
			{
				return serverHandshakeTrafficLabel;
			}
		}

		public static hcqhg yyjdi
		{
			get
			{
				return clientApplicationTrafficLabel;
			}
		}

		public static hcqhg bulwh
		{
			get
			{
				return serverApplicationTrafficLabel;
			}
		}

		public static hcqhg waidn
		{
			get
			{
				return trafficUpdateLabel;
			}
		}

		public static hcqhg wspai
		{
			get
			{
				return derivedLabel;
			}
		}

		public static hcqhg lauax
		{
			get
			{
				return keyLabel;
			}
		}

		public static hcqhg fbixo
		{
			get
			{
				return ivLabel;
			}
		}

		public static hcqhg spore
		{
			get
			{
				return finishedLabel;
			}
		}

		public static hcqhg qonkm
		{
			get
			{
				return resumptionBinderLabel;
			}
		}

		public static hcqhg gtges
		{
			get
			{
				return resumptionMasterLabel;
			}
		}

		public static hcqhg vnlta
		{
			get
			{
				return resumptionLabel;
			}
		}
	}
	/// <summary>
	/// Settings for building a hello message: cipher suites, groups, key-share groups, signature
	/// algorithms, versions, PSK modes, padding and OCSP options. Most accessors call ikefy first,
	/// so using them after Dispose goes to hlyon.mtauv.
	/// </summary>
	internal class zszws : IDisposable
	{
		/// <summary>
		/// Default version list with rkadq first, followed by xvntv.
		/// </summary>
		[oasrs]
		private static supgy<vgdns> DefaultVersions = (supgy<vgdns>)new vgdns[] { vgdns.rkadq, vgdns.xvntv };

		[oasrs]
		private static gplik<PskKeyExchangeMode> DefaultPskModes = (gplik<PskKeyExchangeMode>)new PskKeyExchangeMode[] { PskKeyExchangeMode.PskDheKe };

		private bool disposed;

		private ivycu serverName;

		private gplik<vgdns> versions;

		[oasrs]
		private bhylp state;

		[oasrs]
		private supgy<StandardCipherSuite> suites;

		[oasrs]
		private supgy<ojeoc> groupInfos;

		[oasrs]
		private readonly supgy<nxfcx> keyShareGroups;

		[oasrs]
		private supgy<gxwsi> signatures;

		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private bool fourthOption;

		private kfstl<Rebex.Net.TlsParameters> parameters;

		private gplik<lvmhq> additionalItems;

		private gplik<PskKeyExchangeMode> pskModes;

		[oasrs]
		private supgy<ushort> suiteIds;

		private ulong sequenceValue;

		private int? paddingLength;

		private bool sendStatusRequest;

		public ivycu dnwur
		{
			get
			{
				ikefy();
				return serverName;
			}
			set
			{
				ikefy();
				serverName = value;
			}
		}

		public gplik<vgdns> sermu
		{
			get
			{
				ikefy();
				return versions;
			}
			set
			{
				ikefy();
				versions = value;
			}
		}

		public kfstl<Rebex.Net.TlsParameters> opbtk
		{
			get
			{
				ikefy();
				return parameters;
			}
			set
			{
				ikefy();
				parameters = value;
			}
		}

		public supgy<StandardCipherSuite> fkzpa
		{
			get
			{
				ikefy();
				return suites;
			}
		}

		public supgy<ojeoc> umsqw
		{
			get
			{
				ikefy();
				return groupInfos;
			}
		}

		public supgy<nxfcx> pamqi
		{
			get
			{
				ikefy();
				return keyShareGroups;
			}
		}

		public supgy<gxwsi> utbdd
		{
			get
			{
				ikefy();
				return signatures;
			}
		}

		public bool namtf
		{
			get
			{
				ikefy();
				return firstOption;
			}
			set
			{
				ikefy();
				firstOption = value;
			}
		}

		public bool zmvyr
		{
			get
			{
				ikefy();
				return secondOption;
			}
			set
			{
				ikefy();
				secondOption = value;
			}
		}

		public bool rjcal
		{
			get
			{
				ikefy();
				return thirdOption;
			}
			set
			{
				ikefy();
				thirdOption = value;
			}
		}

		public bool wmvvl
		{
			get
			{
				ikefy();
				return fourthOption;
			}
			set
			{
				ikefy();
				fourthOption = value;
			}
		}

		public gplik<lvmhq> bwahr
		{
			get
			{
				ikefy();
				return additionalItems;
			}
			set
			{
				ikefy();
				additionalItems = value;
			}
		}

		public gplik<PskKeyExchangeMode> cqpmi
		{
			get
			{
				ikefy();
				return pskModes;
			}
			set
			{
				ikefy();
				pskModes = value;
			}
		}

		/// <summary>
		/// Unlike most accessors, sanla, zppti, ykfrw, grjpw and piwng do not call ikefy.
		/// </summary>
		public ulong sanla
		{
			get
			{
				return sequenceValue;
			}
			set
			{
				sequenceValue = value;
			}
		}

		public supgy<ushort> zppti
		{
			get
			{
				return suiteIds;
			}
		}

		public bhylp djegh
		{
			get
			{
				ikefy();
				return state;
			}
		}

		/// <summary>
		/// An explicit padding length of 0 or more enables padding, and a null length fails the
		/// lifted comparison. Otherwise attached parameters decide: the DisableClientHelloPadding
		/// option turns padding off, else iaohl must be at least 0.
		/// </summary>
		public bool ykfrw
		{
			get
			{
				if (paddingLength > -1)
				{
					return true;
				}
				if (parameters.znyfr)
				{
					Rebex.Net.TlsParameters tlsParameters = parameters.mfxef();
					if ((tlsParameters.Options & Rebex.Net.TlsOptions.DisableClientHelloPadding) != 0)
					{
						return false;
					}
					return tlsParameters.iaohl > -1;
				}
				return false;
			}
		}

		/// <summary>
		/// Returns the explicit value first, then -1 when no parameters are attached, else the
		/// parameters' iaohl. The setter clamps values below -1, so -5 is stored as -1.
		/// </summary>
		public int grjpw
		{
			get
			{
				if (paddingLength.HasValue)
				{
					return paddingLength.Value;
				}
				if (!parameters.znyfr)
				{
					return -1;
				}
				return parameters.mfxef().iaohl;
			}
			set
			{
				paddingLength = Math.Max(-1, value);
			}
		}

		/// <summary>
		/// When parameters are attached, their SendOcspStatusRequest overrides the locally set
		/// value. The setter only affects the result when no parameters exist.
		/// </summary>
		public bool ungia
		{
			get
			{
				ikefy();
				if (!parameters.znyfr)
				{
					return sendStatusRequest;
				}
				return parameters.mfxef().SendOcspStatusRequest;
			}
			set
			{
				ikefy();
				sendStatusRequest = value;
			}
		}

		/// <summary>
		/// Wraps the parameters' fzheo value when present, otherwise returns oacfq.
		/// </summary>
		public kfstl<eqhfj> piwng
		{
			get
			{
				if (!parameters.cwbhq && parameters.mfxef().fzheo != null)
				{
					return new kfstl<eqhfj>(parameters.mfxef().fzheo);
				}
				return kfstl<eqhfj>.oacfq;
			}
		}

		public zszws(supgy<StandardCipherSuite> cipherSuites, supgy<ushort> cipherSuiteIds, supgy<ojeoc> namedGroupsInfos, supgy<nxfcx> keyShareNamedGroups, supgy<gxwsi> signatureAlgorithms)
		{
			// Cipher suites, group infos and signature algorithms for which ffiau is set are
			// rejected. Key-share groups and suite IDs are stored without a check.
			if (cipherSuites.ffiau)
			{
				throw new ArgumentException("Collection cannot be empty.", "cipherSuites");
			}
			if (namedGroupsInfos.ffiau)
			{
				throw new ArgumentException("Collection cannot be empty.", "namedGroupsInfos");
			}
			if (signatureAlgorithms.ffiau)
			{
				throw new ArgumentException("Collection cannot be empty.", "signatureAlgorithms");
			}
			suites = cipherSuites;
			groupInfos = namedGroupsInfos;
			keyShareGroups = keyShareNamedGroups;
			signatures = signatureAlgorithms;
			versions = DefaultVersions;
			firstOption = false;
			state = new bhylp();
			secondOption = true;
			thirdOption = false;
			// The fourth option defaults to erubu.lbjdo rather than a fixed constant.
			fourthOption = erubu.lbjdo;
			parameters = kfstl<Rebex.Net.TlsParameters>.oacfq;
			additionalItems = gyoea.qckhz<lvmhq>();
			pskModes = DefaultPskModes;
			suiteIds = cipherSuiteIds;
			sequenceValue = mmdaw.amrvd;
			sendStatusRequest = false;
			disposed = false;
		}

		/// <summary>
		/// Cleanup runs only once, and the disposed flag is set after kgsvr so that kgsvr can still
		/// reach guarded state.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				kgsvr(true);
				disposed = true;
			}
		}

		protected virtual void kgsvr(bool disposing)
		{
			if (disposing)
			{
				// When the parameters carry fzheo, state.lnyxz is reset to empty before
				// state.flrdq runs.
				if (parameters.znyfr && parameters.mfxef().fzheo != null)
				{
					state.lnyxz = kfstl<mvxjd>.oacfq;
				}
				state.flrdq();
			}
		}

		protected virtual void ikefy()
		{
			if (disposed)
			{
				hlyon.mtauv(GetType());
			}
		}

		/// <summary>
		/// Creates an ijynx from the current sequence value, without the disposal guard.
		/// </summary>
		public virtual ijynx vlowk()
		{
			return new ijynx(sanla);
		}
	}
	/// <summary>
	/// Stores one hxmyc per nxfcx group, keyed by each entry's etekf. Every member checks ralrk
	/// first, so use after ukomm goes to hlyon.mtauv.
	/// </summary>
	internal class lugoy
	{
		private readonly IDictionary<nxfcx, hxmyc> keysByGroup;

		private bool disposed;

		public IEnumerable<hxmyc> qttpe
		{
			get
			{
				ralrk();
				return keysByGroup.Values;
			}
		}

		public lugoy()
		{
			keysByGroup = new Dictionary<nxfcx, hxmyc>();
		}

		public void vrzhk(hxmyc keys)
		{
			ralrk();
			if (keys == null)
			{
				throw new ArgumentNullException("keysForNamedGroup");
			}
			// Dictionary.Add throws ArgumentException if keys for the same group were already
			// added.
			keysByGroup.Add(keys.etekf, keys);
		}

		public hxmyc ycjpx(nxfcx group)
		{
			ralrk();
			// A group that is absent yields the default value of hxmyc instead of throwing.
			keysByGroup.TryGetValue(group, out var value);
			return value;
		}

		public bool iujws(nxfcx group)
		{
			ralrk();
			return keysByGroup.ContainsKey(group);
		}

		/// <summary>
		/// Disposes every stored key set before clearing the map, so the store no longer references
		/// any of them.
		/// </summary>
		public void ondpc()
		{
			ralrk();
			foreach (KeyValuePair<nxfcx, hxmyc> item in keysByGroup)
			{
				item.Value.Dispose();
			}
			keysByGroup.Clear();
		}

		/// <summary>
		/// xsavt runs ondpc before the flag is set, which lets ondpc's own guard pass during
		/// disposal.
		/// </summary>
		public void ukomm()
		{
			xsavt(true);
			disposed = true;
		}

		protected virtual void ralrk()
		{
			if (disposed)
			{
				hlyon.mtauv(GetType());
			}
		}

		protected void xsavt(bool disposing)
		{
			if (disposing)
			{
				ondpc();
			}
		}
	}
}

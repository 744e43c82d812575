/*
 * Models handshake extensions that derive from lkgnw. Each class either takes typed values from a
 * caller, or parses them from the raw extension bytes (dhxoh) through a ckjjr reader and throws
 * vrhfq on malformed input. For output, nwxnx computes the body lengths and caches them in fields,
 * and peotu then writes those cached lengths followed by the items, so nwxnx must run before peotu
 * on the same instance. kniqu (a typed name) and afpbe (a pair of coordinate buffers) are value
 * types held or used by these extensions. dxfea only holds raw data for a caller-given type and
 * throws if asked for its length or bytes.
 */
using System;
using System.Linq;
using Rebex;

namespace rtuin
{
	/// <summary>
	/// Holds a list of cbuer modes. A vsgro list is either one value (qbvqd) or an array (vxxko),
	/// selected by tbobb, and containsMode and parsing both handle the two forms.
	/// </summary>
	internal class likqj : lkgnw, IEquatable<likqj>
	{
		private vsgro<cbuer> modes;

		private ushort extensionLength;

		private int listLength;

		private static Func<ckjjr, cbuer> modeReader = readMode;

		/// <summary>
		/// Builds the extension from caller values; a list with qjhkf set is rejected before
		/// anything is stored.
		/// </summary>
		public likqj(vsgro<cbuer> keModes, bnnkq handshakeType) : base((nsjtp)45, handshakeType)
		{
			if (keModes.qjhkf)
			{
				throw new ArgumentException("keModes");
			}
			modes = keModes;
		}

		/// <summary>
		/// Parsing constructor: the base stores the raw bytes as dhxoh, then parseExtensionData
		/// fills modes or throws vrhfq.
		/// </summary>
		public likqj(rmsom<byte> extensionData, bnnkq handshakeType) : base((nsjtp)45, extensionData, handshakeType)
		{
			parseExtensionData();
		}

		public vsgro<cbuer> xwgme => modes;

		public bool icpnd()
		{
			return containsMode(cbuer.swpay);
		}

		public bool exvub()
		{
			return containsMode(cbuer.higxt);
		}

		/// <summary>
		/// Compares the single value directly, or scans the array form and returns false when
		/// nothing matches.
		/// </summary>
		private bool containsMode(cbuer mode)
		{
			if (!modes.tbobb)
			{
				cbuer[] items = modes.vxxko;
				for (int i = 0; i < items.Length; i++)
				{
					cbuer item = items[i];
					if (item == mode)
					{
						return true;
					}
				}
				return false;
			}
			return modes.qbvqd == mode;
		}

		private void parseExtensionData()
		{
			using ckjjr reader = babcw.vrrin.zdyqa(dhxoh);
			ushort length = reader.zbxcs();
			// A leading 16-bit length of 0 is rejected; otherwise the next byte is the mode count.
			if (length < 1)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			byte count = reader.tbymr();
			// A count of 1 is stored as a single value through the cast to vsgro; any other count
			// is read item by item into an array by dmkzr.wjukk.
			modes = ((count != 1) ? ((vsgro<cbuer>)dmkzr.wjukk<cbuer>(reader, modeReader, count)) : ((vsgro<cbuer>)readMode(reader)));
			if (!dmkzr.rhhyt(reader))
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
		}

		private static cbuer readMode(ckjjr reader)
		{
			byte value = reader.tbymr();
			// Only bytes that fjlvs.bsjpx accepts become modes; any other byte aborts the whole
			// parse.
			if (fjlvs.bsjpx((cbuer)value))
			{
				return (cbuer)value;
			}
			throw new vrhfq("Invalid raw (byte[]) data for extension.");
		}

		/// <summary>
		/// Equality and the hash depend only on the mode list, not on the handshake type.
		/// </summary>
		public bool Equals(likqj other)
		{
			return xwgme.Equals(other.xwgme);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (!(obj is likqj))
			{
				return false;
			}
			return Equals((likqj)obj);
		}

		public override int GetHashCode()
		{
			return xwgme.GetHashCode();
		}

		protected override ushort nwxnx()
		{
			// Example: if mohig is 3, listLength is 3 and extensionLength is 4, which is one count
			// byte plus one byte per mode as peotu writes them.
			listLength = xwgme.mohig;
			extensionLength = (ushort)(listLength + 1);
			return extensionLength;
		}

		protected override void peotu(avyhr writer)
		{
			// Writes the values cached by nwxnx; on an instance where nwxnx has not run, both
			// fields are still 0.
			writer.pkgac(extensionLength);
			writer.ptyzb((byte)listLength);
			using (vsgro<cbuer>.fbpxe enumerator = modes.scarx())
			{
				while (enumerator.MoveNext())
				{
					cbuer current = enumerator.Current;
					writer.ptyzb((byte)current);
				}
			}
		}
	}
	/// <summary>
	/// A name paired with an svhkb type. A default instance has wambd false and a null name.
	/// </summary>
	internal struct kniqu : IEquatable<kniqu>
	{
		private svhkb nameType;

		private bool isValid;

		private string name;

		public kniqu(string serverName, svhkb type)
			: this()
		{
			// Null or empty names throw, so every constructed instance is valid with a length of
			// at least 1.
			if (string.IsNullOrEmpty(serverName))
			{
				throw new ArgumentException("name");
			}
			nameType = type;
			wrbzj = serverName;
			wambd = true;
		}

		public kniqu(string serverName)
			: this(serverName, (svhkb)0)
		{
		}

		public bool wambd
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

		public string wrbzj
		{
			get
			{
				return name;
			}
			private set
			{
				name = value;
			}
		}

		public int pjcxi => wrbzj.Length;

		public svhkb jikoe => nameType;

		/// <summary>
		/// Converting an invalid (default) instance throws instead of returning null.
		/// </summary>
		public static implicit operator string(kniqu serverName)
		{
			if (!serverName.wambd)
			{
				throw new ArgumentException("serverName");
			}
			return serverName.wrbzj;
		}

		/// <summary>
		/// Goes through the constructor, so converting null or "" throws ArgumentException.
		/// </summary>
		public static implicit operator kniqu(string serverName)
		{
			return new kniqu(serverName);
		}

		/// <summary>
		/// The type (jikoe) is not compared, so equal text with different types counts as equal.
		/// </summary>
		public bool Equals(kniqu other)
		{
			if (wambd == other.wambd)
			{
				return string.Equals(wrbzj, other.wrbzj);
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is kniqu))
			{
				return false;
			}
			return Equals((kniqu)obj);
		}

		public override int GetHashCode()
		{
			// Mixes the validity flag with the name hash using the multiplier 397; a null name
			// adds 0.
			return (wambd.GetHashCode() * 397) ^ ((wrbzj != null) ? wrbzj.GetHashCode() : 0);
		}

		public override string ToString()
		{
			return wrbzj;
		}
	}
	/// <summary>
	/// Holds a list of caaxx values, written 2 bytes each after a 16-bit list size.
	/// </summary>
	internal class rribb : lkgnw, IEquatable<rribb>
	{
		public const int xopoy = 2;

		public const int hkzzq = 65534;

		private rmsom<caaxx> algorithms;

		private ushort listLength;

		private ushort extensionLength;

		private static Func<ckjjr, caaxx> algorithmReader = readAlgorithm;

		public rribb(nsjtp extensionType, rmsom<caaxx> supportedSignatureAlgorithms, bnnkq handshakeType)
			: base(extensionType, handshakeType)
		{
			// Only the two listed extension types are accepted; any other type throws before the
			// list is checked.
			switch (extensionType)
			{
				case nsjtp.bkfbm:
				case nsjtp.jtiil:
					break;
				default:
					throw new ArgumentException("extensionType");
			}
			if (supportedSignatureAlgorithms.pnnwh)
			{
				throw new ArgumentNullException("supportedSignatureAlgorithms");
			}
			algorithms = supportedSignatureAlgorithms;
		}

		public rmsom<caaxx> hsznv => algorithms;

		private void parseExtensionData()
		{
			using ckjjr reader = babcw.vrrin.zdyqa(dhxoh);
			ushort length = reader.zbxcs();
			// The body must hold at least 4 bytes. The list size must then be even and within
			// 2..65534. For example, a size of 6 yields three algorithms.
			if (length < 4)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			ushort listSize = reader.zbxcs();
			if (listSize < 2 || listSize > 65534 || isOdd(listSize))
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			int count = listSize / 2;
			algorithms = (rmsom<caaxx>)dmkzr.wjukk<caaxx>(reader, algorithmReader, count);
			if (!dmkzr.rhhyt(reader))
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
		}

		public bool Equals(rribb other)
		{
			return hsznv.Equals(other.hsznv);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (!(obj is rribb))
			{
				return false;
			}
			return Equals((rribb)obj);
		}

		public override int GetHashCode()
		{
			return hsznv.GetHashCode();
		}

		protected override ushort nwxnx()
		{
			// Example: if uehrf is 3, listLength is 6 and extensionLength is 8, which is the
			// 2-byte list size plus 2 bytes per algorithm.
			listLength = (ushort)(hsznv.uehrf * 2);
			extensionLength = (ushort)(listLength + 2);
			return extensionLength;
		}

		protected override void peotu(avyhr writer)
		{
			writer.pkgac(extensionLength);
			writer.pkgac(listLength);
			using (rmsom<caaxx>.rtphk enumerator = hsznv.xobqo())
			{
				while (enumerator.MoveNext())
				{
					caaxx current = enumerator.Current;
					writer.pkgac((ushort)current);
				}
			}
		}

		private static bool isOdd(ushort value)
		{
			return value % 2 != 0;
		}

		private static caaxx readAlgorithm(ckjjr reader)
		{
			return (caaxx)reader.zbxcs();
		}
	}
	internal class kggaw : lkgnw, IEquatable<kggaw>
	{
		private const ushort EmptyLength = 0;

		public const int pieck = 1;

		public const int xevbq = 65535;

		public const int iqmex = 1;

		public const int uiyqn = 65535;

		public const int zqube = 1;

		public const int zddqb = 2;

		public const int fudqh = 2;

		private vsgro<kniqu> names;

		private ushort listLength;

		private ushort extensionLength;

		private static Func<ckjjr, kniqu> nameReader = readServerName;

		/// <summary>
		/// Every name must have wambd set; a default kniqu fails this and the constructor throws.
		/// </summary>
		public kggaw(vsgro<kniqu> hostNames, bnnkq handshakeType)
			: base((nsjtp)0, handshakeType)
		{
			using (vsgro<kniqu>.fbpxe enumerator = hostNames.scarx())
			{
				while (enumerator.MoveNext())
				{
					kniqu current = enumerator.Current;
					if (!current.wambd)
					{
						throw new ArgumentException("Host name must be valid.");
					}
				}
			}
			names = hostNames;
		}

		public kggaw(rmsom<byte> extensionData, bnnkq handshakeType)
			: base((nsjtp)0, extensionData, handshakeType)
		{
			parseExtensionData();
		}

		public vsgro<kniqu> ojoea => names;

		public bool rmrrb()
		{
			return ojoea.qjhkf;
		}

		public bool tgxhi
		{
			get
			{
				if (names.tbobb)
				{
					return true;
				}
				// True for the single-value form, or when no two names share a jikoe type. For
				// example, two names both of type 0 give false.
				return !names.GroupBy((kniqu name) => name.jikoe).Any((IGrouping<svhkb, kniqu> group) => group.Count() > 1);
			}
		}

		private void parseExtensionData()
		{
			using ckjjr reader = babcw.vrrin.zdyqa(dhxoh);
			ushort length = reader.zbxcs();
			// A zero length means an empty list; nothing more is read.
			if (length == 0)
			{
				names = (vsgro<kniqu>)rmsom<kniqu>.ifhwm;
				return;
			}
			if (length < 4)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			int listSize = reader.zbxcs();
			// The list size must cover exactly the rest of the data: 2 bytes of outer length plus
			// 2 bytes of list size plus the list. For example, a list size of 8 requires
			// dhxoh.uehrf to be 12.
			if (listSize < 1 || listSize > 65535 || 4 + listSize != dhxoh.uehrf)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			// Here the helper receives listSize, a byte count, and not an item count as wjukk does
			// elsewhere.
			names = (vsgro<kniqu>)dmkzr.wjihw<kniqu>(reader, nameReader, listSize);
			if (!dmkzr.rhhyt(reader))
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
		}

		public bool Equals(kggaw other)
		{
			return names.Equals(other.names);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (!(obj is kggaw))
			{
				return false;
			}
			return Equals((kggaw)obj);
		}

		public override int GetHashCode()
		{
			return names.GetHashCode();
		}

		protected override ushort nwxnx()
		{
			// When qjhkf is set, the length is 0 and peotu writes only that zero. This matches the
			// parse path that turns length 0 into an empty list.
			if (names.qjhkf)
			{
				return 0;
			}
			int length;
			if (!ojoea.tbobb)
			{
				kniqu[] items = ojoea.vxxko;
				// Each entry costs 1 type byte, 2 length bytes and the name. For example, names
				// "ab" and "xyz" give 5 + 6 = 11, so listLength is 11 and extensionLength is 13.
				// The single-value branch uses the same sum, 3 + length.
				length = items.Aggregate(0, (int total, kniqu name) => total + 1 + 2 + name.pjcxi);
			}
			else
			{
				length = 3 + ojoea.qbvqd.pjcxi;
			}
			listLength = (ushort)length;
			extensionLength = (ushort)(listLength + 2);
			return extensionLength;
		}

		protected override void peotu(avyhr writer)
		{
			writer.pkgac(extensionLength);
			if (extensionLength == 0)
			{
				return;
			}
			writer.pkgac(listLength);
			using (vsgro<kniqu>.fbpxe enumerator = names.scarx())
			{
				while (enumerator.MoveNext())
				{
					kniqu current = enumerator.Current;
					// Each entry is the type byte, then the 16-bit name length, then the ASCII
					// bytes of the name taken through the implicit string conversion.
					writer.ptyzb((byte)current.jikoe);
					writer.pkgac((ushort)current.pjcxi);
					writer.djslf(EncodingTools.ASCII.GetBytes((string)current));
				}
			}
		}

		private static kniqu readServerName(ckjjr reader)
		{
			byte type = reader.tbymr();
			// An unrecognised type throws jhqeq, which is a different exception from the vrhfq
			// used for malformed lengths.
			if (!fjlvs.ghmlv((svhkb)type))
			{
				throw new jhqeq("Unsupported SNI name type.");
			}
			int length = reader.zbxcs();
			if (length < 1 || length > 65535)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			string hostName = dmkzr.giccs(reader, length);
			return new kniqu(hostName, (svhkb)type);
		}
	}
	/// <summary>
	/// Holds llrik versions in two encodings. The list form has a one-byte size and 2 bytes per
	/// version. The selected form, used when the handshake type is bnnkq.vbaaz, is a single 2-byte
	/// version.
	/// </summary>
	internal class xtwad : lkgnw, IEquatable<xtwad>
	{
		private const int MinLength = 2;

		private const int MaxLength = 254;

		private vsgro<llrik> supportedVersions;

		private ushort extensionLength;

		private int listLength;

		private static Func<ckjjr, llrik> versionReader = readVersion;

		public xtwad(vsgro<llrik> versions, bnnkq handshakeType)
			: base((nsjtp)43, handshakeType)
		{
			if (versions.qjhkf)
			{
				throw new ArgumentNullException("versions");
			}
			supportedVersions = versions;
		}

		public xtwad(rmsom<byte> extensionData, bnnkq handshakeType)
			: base((nsjtp)43, extensionData, handshakeType)
		{
			parseExtensionData();
		}

		public vsgro<llrik> qbmdm => supportedVersions;

		/// <summary>
		/// Reads the single-value slot, so it is meaningful only when the list holds one version.
		/// </summary>
		public llrik jpcsb => supportedVersions.qbvqd;

		public bool iehrw => ekvoj == bnnkq.wfaqu;

		/// <summary>
		/// The selected encoding applies only when the handshake type is vbaaz and the list is
		/// single-valued.
		/// </summary>
		public bool jgqiv => ekvoj == bnnkq.vbaaz && supportedVersions.tbobb;

		/// <summary>
		/// Reports whether llrik.bphzr is present, in either the single-value or the array form.
		/// </summary>
		public bool sebub()
		{
			if (!supportedVersions.tbobb)
			{
				using (vsgro<llrik>.fbpxe enumerator = qbmdm.scarx())
				{
					while (enumerator.MoveNext())
					{
						if (enumerator.Current == llrik.bphzr)
						{
							return true;
						}
					}
				}
				return false;
			}
			return supportedVersions.qbvqd == llrik.bphzr;
		}

		/// <summary>
		/// Besides the list, equality also compares the derived flags, so the same single version
		/// under different handshake types is unequal.
		/// </summary>
		public bool Equals(xtwad other)
		{
			if (qbmdm.Equals(other.qbmdm) && jpcsb == other.jpcsb && iehrw == other.iehrw)
			{
				return jgqiv == other.jgqiv;
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (!(obj is xtwad))
			{
				return false;
			}
			return Equals((xtwad)obj);
		}

		public override int GetHashCode()
		{
			int num = qbmdm.GetHashCode();
			num = (num * 397) ^ (ushort)jpcsb;
			num = (num * 397) ^ iehrw.GetHashCode();
			return (num * 397) ^ jgqiv.GetHashCode();
		}

		protected override ushort nwxnx()
		{
			// Selected form: the body is just the 2-byte version. List form: for example, if mohig
			// is 2, listLength is 4 and extensionLength is 5.
			if (jgqiv)
			{
				extensionLength = 2;
			}
			else
			{
				listLength = qbmdm.mohig * 2;
				extensionLength = (ushort)(listLength + 1);
			}
			return extensionLength;
		}

		protected override void peotu(avyhr writer)
		{
			if (jgqiv)
			{
				writer.pkgac(extensionLength);
				writer.pkgac((ushort)supportedVersions.qbvqd);
				return;
			}
			writer.pkgac(extensionLength);
			writer.ptyzb((byte)listLength);
			using (vsgro<llrik>.fbpxe enumerator = supportedVersions.scarx())
			{
				while (enumerator.MoveNext())
				{
					llrik current = enumerator.Current;
					writer.pkgac((ushort)current);
				}
			}
		}

		private void parseExtensionData()
		{
			// The encoding to parse is chosen by the handshake type, not by inspecting the data.
			if (ekvoj == bnnkq.vbaaz)
			{
				parseSelectedVersion();
			}
			else
			{
				parseVersionList();
			}
		}

		private void parseVersionList()
		{
			using ckjjr reader = babcw.vrrin.zdyqa(dhxoh);
			// The outer length is read as a signed 16-bit value and accepted only in 2..254.
			short length = reader.pcakz();
			if (length < 2 || length > 254)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			byte listSize = reader.tbymr();
			// An odd byte size is rejected. The count is half the size, and a count of 1 is stored
			// as a single value, as in likqj.
			if (isOdd(listSize))
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			int count = listSize / 2;
			supportedVersions = ((count != 1) ? ((vsgro<llrik>)dmkzr.wjukk<llrik>(reader, versionReader, count)) : ((vsgro<llrik>)readVersion(reader)));
			if (!dmkzr.rhhyt(reader))
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
		}

		private static llrik readVersion(ckjjr reader)
		{
			return (llrik)reader.zbxcs();
		}

		private static bool isOdd(byte value)
		{
			return value % 2 != 0;
		}

		private void parseSelectedVersion()
		{
			using ckjjr reader = babcw.vrrin.zdyqa(dhxoh);
			short length = reader.pcakz();
			if (length < 2 || length > 254)
			{
				throw new vrhfq("Invalid raw (byte[]) data for extension.");
			}
			// Exactly one version is read and stored as a single value, so jgqiv holds afterwards.
			supportedVersions = (vsgro<llrik>)(llrik)reader.zbxcs();
		}
	}
	/// <summary>
	/// A pair of coordinate buffers. psuie becomes true only through the constructor, so a default
	/// instance reports false.
	/// </summary>
	internal struct afpbe : IEquatable<afpbe>
	{
		private bool isValid;

		private rmsom<byte> xCoordinate;

		private rmsom<byte> yCoordinate;

		public afpbe(rmsom<byte> x, rmsom<byte> y)
			: this()
		{
			if (x.pnnwh)
			{
				throw new ArgumentNullException("x");
			}
			if (y.pnnwh)
			{
				throw new ArgumentNullException("y");
			}
			ncejo = x;
			vivwu = y;
			psuie = true;
		}

		public bool psuie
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

		/// <summary>
		/// Always 4, whatever the coordinates.
		/// </summary>
		public byte kxyym => 4;

		public rmsom<byte> ncejo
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

		public rmsom<byte> vivwu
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

		/// <summary>
		/// Equal only when validity and both coordinate buffers match.
		/// </summary>
		public bool Equals(afpbe other)
		{
			if (psuie == other.psuie && ncejo.Equals(other.ncejo))
			{
				return vivwu.Equals(other.vivwu);
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is afpbe))
			{
				return false;
			}
			return Equals((afpbe)obj);
		}

		public override int GetHashCode()
		{
			int num = psuie.GetHashCode();
			num = (num * 397) ^ ncejo.GetHashCode();
			return (num * 397) ^ vivwu.GetHashCode();
		}
	}
	/// <summary>
	/// Keeps raw data for an extension type supplied by the caller. Both length calculation and
	/// writing throw NotImplementedException with the type (vcnhq) in the message, so an instance
	/// can be parsed and held but not written.
	/// </summary>
	internal class dxfea : lkgnw
	{
		private const string UnknownExtensionMessage = "Could not process unknown extension {0}.";

		public dxfea(nsjtp extensionType, rmsom<byte> extensionData, bnnkq handshakeType)
			: base(extensionType, extensionData, handshakeType)
		{
		}

		protected override void peotu(avyhr writer)
		{
			throw new NotImplementedException(hhbsn.ojryw(UnknownExtensionMessage, vcnhq));
		}

		protected override ushort nwxnx()
		{
			throw new NotImplementedException(hhbsn.ojryw(UnknownExtensionMessage, vcnhq));
		}
	}
}

/*
 * Models handshake extensions of type 43 and a key-share point, builds them from values or from
 * raw bytes, and serializes them. lefaq parses raw data in its constructor, choosing the
 * single-version or list layout by protocol type. It writes either layout back through fnszw and
 * uokls, and fnszw must run first because it stores the lengths that uokls writes. cdsvh holds a
 * pair of coordinates, vyruw keeps data of other extension types but throws when sized or written,
 * and imxiv accepts every proposal.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Rebex.Net;

namespace aymjo
{
	#region Indirect system extensions

	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class lefaq : ohzsi, IEquatable<lefaq>
	{
		private const int MinDataLength = 2;
		private const int MaxDataLength = 254;
		private const string InvalidDataMessage = "Invalid raw (byte[]) data for extension.";

		#region System properties

		[iiher]
		private odbhi<hfgcr> supportedVersions;
		/// <summary>
		/// Set by fnszw and written first by uokls; it is 2 in the single-version form.
		/// </summary>
		private ushort dataLength;
		/// <summary>
		/// Byte count of all version entries, two per version, set only in the list form.
		/// </summary>
		private int versionsLength;
		#endregion

		#region Construction

		/// <summary>
		/// Throws when the versions' fnnnp flag is set; the protocol type later decides which wire
		/// layout fnszw and uokls use.
		/// </summary>
		public lefaq(odbhi<hfgcr> versions, lfflc protocolType)
			: base((xblaa)(ushort)43, protocolType)
		{
			if (versions.fnnnp) throw new ArgumentNullException("versions");
			this.supportedVersions = versions;
		}

		/// <summary>
		/// Parses the raw data at once, so bad input fails construction with drpja.
		/// </summary>
		public lefaq(lpinh<byte> data, lfflc protocolType)
			: base((xblaa)(ushort)43, data, protocolType)
		{
			Parse();
		}
		#endregion

		#region Public properties

		public odbhi<hfgcr> aooat
		{
			get { return this.supportedVersions; }
		}

		public hfgcr ysleb
		{
			get { return this.supportedVersions.shsrt; }
		}

		public bool ectgs
		{
			get { return cpydp == lfflc.nxhmr; }
		}

		/// <summary>
		/// True only for the eqfyq protocol type when the versions' hipop flag is set; this selects
		/// the list layout for serialization.
		/// </summary>
		public bool xeslx
		{
			get { return cpydp == lfflc.eqfyq && this.supportedVersions.hipop; }
		}
		#endregion

		#region Public methods

		/// <summary>
		/// With hipop set, searches every entry for swwvv; otherwise compares the single shsrt
		/// value.
		/// </summary>
		public bool qbwjj()
		{
			if (supportedVersions.hipop)
			{
				using (var enumerator = aooat.gtzmx())
				{
					while (enumerator.MoveNext())
					{
						if (enumerator.Current == hfgcr.swwvv) return true;
					}
				}
				return false;
			}
			return this.supportedVersions.shsrt == hfgcr.swwvv;
		}
		#endregion

		#region Protocol serialization

		public bool Equals(lefaq other)
		{
			if (!aooat.Equals(other.aooat)) return false;
			if (ysleb != other.ysleb) return false;
			if (ectgs != other.ectgs) return false;
			return xeslx == other.xeslx;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			return obj is lefaq && Equals((lefaq) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ((((aooat.GetHashCode()*397) ^ (ushort)ysleb)*397) ^ ectgs.GetHashCode())*397 ^ xeslx.GetHashCode();
			}
		}
		#endregion

		#region Protocol serialization

		/// <summary>
		/// Example: three versions give versionsLength 6 and dataLength 7, one length byte plus
		/// six. Any other case gives 2, the size of one two-byte version.
		/// </summary>
		protected override ushort fnszw()
		{
			if(!xeslx) dataLength = MinDataLength;

			else
			{
				this.versionsLength = aooat.sfddh * 2;
				dataLength = (ushort)(versionsLength + 1);
			}
			return this.dataLength;
		}

		/// <summary>
		/// Writes the stored dataLength, so fnszw must have run on the current versions. The list
		/// form then adds a one-byte length and writes each version as two bytes.
		/// </summary>
		protected override void uokls(ngmaz stream)
		{
			if(!this.xeslx) //server hello
			{
				stream.xdetw(this.dataLength);
				stream.xdetw((ushort) this.supportedVersions.shsrt);
			}
			else //client hello
			{
				stream.xdetw(this.dataLength);
				stream.csrcd((byte)this.versionsLength);
				using (var enumerator = this.supportedVersions.gtzmx())
				{
					while (enumerator.MoveNext()) stream.xdetw((ushort) enumerator.Current);
				}
			}
		}
		#endregion

		#region Private methods
		
		private void Parse()
		{
			if (cpydp == lfflc.eqfyq) ParseServerHello();
			else ParseClientHello();
		}

		/// <summary>
		/// Reads a length that must lie in 2..254, then a byte count that must be even; for
		/// example, 6 gives three versions. One version is read directly, and more go through
		/// rplnv.pfjzr with versionReader. rplnv.wpddc must return true afterwards, or drpja is
		/// thrown.
		/// </summary>
		private void ParseClientHello()
		{
			using (var buffer = bzdty.hghau.kgoiy(fsgsp))
			{
				var length = buffer.kuvqj();
				if (length < MinDataLength || length > MaxDataLength) throw new drpja(InvalidDataMessage);
				var bytesLength = buffer.ptnuq();
				if (IsOdd(bytesLength)) throw new drpja(InvalidDataMessage);
				var versionsCount = bytesLength / 2;
				this.supportedVersions = (versionsCount == 1) ? (odbhi<hfgcr>)ReadVersion(buffer) : (odbhi<hfgcr>)rplnv.pfjzr<hfgcr>(buffer, versionReader, versionsCount);
				if (!rplnv.wpddc(buffer)) throw new drpja(InvalidDataMessage);
			}
		}

		private static hfgcr ReadVersion(cjvbo buffer)
		{
			return (hfgcr)buffer.ylusb();
		}

		static private bool IsOdd(byte bytesLength)
		{
			return bytesLength%2 != 0;
		}

		/// <summary>
		/// Applies the same 2..254 length check, then reads one two-byte version as the only entry.
		/// </summary>
		private void ParseServerHello() //server hello
		{
			using (var buffer = bzdty.hghau.kgoiy(fsgsp))
			{
				var length = buffer.kuvqj();
				if (length < 2 || length > 254) throw new drpja(InvalidDataMessage);
				this.supportedVersions = (odbhi<hfgcr>)(hfgcr)buffer.ylusb();
			}
		}
		#endregion
		
		#region System fields

		/// <summary>
		/// Static delegate, so pfjzr receives the same reader on every parse.
		/// </summary>
		[iiher]
		static private Func<cjvbo, hfgcr> versionReader = ReadVersion;
		#endregion
	}
	#endregion Indirect system extensions

	#region Indirect system extensions

	/// <summary>
	/// Holds one key share given by the coordinates of a curve point.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal struct cdsvh : IEquatable<cdsvh>
	{
		private bool hlecv;
		private lpinh<byte> xgkwu;
		private lpinh<byte> kmaff;

		/// <summary>
		/// Creates one key share unit from the given point coordinates.
		/// </summary>
		/// <param name="x">x-coordinate for <c>ECPoint</c>.</param>
		/// <param name="y">y-coordinate for <c>ECPoint</c></param>
		public cdsvh(lpinh<byte> x, lpinh<byte> y)
		{
			// Both coordinates are required. This constructor is the only code that sets the flag
			// read by ayiha, so a default instance reports false.
			if (x.swjme) throw new ArgumentNullException("x");
			if (y.swjme) throw new ArgumentNullException("y");

			this.xgkwu = x;
			this.kmaff = y;
			this.hlecv = true;
		}

		/// <summary>
		/// A true means that all parameters are set.
		/// </summary>
		public bool ayiha
		{
			get { return hlecv; }
			private set { this.hlecv = value; }
		}

		public byte llwvc
		{
			get {return 4;}
		}

		/// <summary>
		/// Indicates single point x for corresponding elliptic curve group.
		/// </summary>
		public lpinh<byte> tdnbe
		{
			get { return xgkwu; }
			private set { this.xgkwu = value; }
		}

		/// <summary>
		/// Indicates single point y for corresponding elliptic curve group.
		/// </summary>
		public lpinh<byte> sudeb
		{
			get { return kmaff; }
			private set { this.kmaff = value; }
		}

		/// <summary>
		/// Equality needs the same ayiha flag and equal values for both coordinates.
		/// </summary>
		public bool Equals(cdsvh other)
		{
			if (ayiha != other.ayiha) return false;
			if (!tdnbe.Equals(other.tdnbe)) return false;
			return sudeb.Equals(other.sudeb);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			return obj is cdsvh && Equals((cdsvh) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ((ayiha.GetHashCode() * 397) ^ tdnbe.GetHashCode()) * 397 ^ sudeb.GetHashCode();
			}
		}
	}
	#endregion

	#region Unknown indirect system extensions

	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class vyruw : ohzsi
	{
		private const string UnknownExtensionMessage = "Could not process unknown extension {0}.";

		public vyruw(xblaa type, lpinh<byte> data, lfflc protocolType) : base(type, data, protocolType)
		{
		}

		#region Protocol serialization

		/// <summary>
		/// Instances of unknown types can be built from data but not written: both size and output
		/// throw, naming the type from wkfpx.
		/// </summary>
		protected override void uokls(ngmaz stream)
		{
			throw new NotImplementedException(yvbhm.qjjot(UnknownExtensionMessage, this.wkfpx));
		}

		protected override ushort fnszw()
		{
			throw new NotImplementedException(yvbhm.qjjot(UnknownExtensionMessage, this.wkfpx));
		}
		#endregion
	}
	#endregion

	#region Indirect system extensions

	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class imxiv : ywmaa
	{
		/// <summary>
		/// Every check here returns true for any arguments, so no proposal is rejected.
		/// </summary>
		public bool jkncd(fbthq current, fbthq proposal, lfflc protocolType)
		{
			return true;
		}

		public bool zyvno(wlwpi current, wlwpi proposal, lfflc protocolType)
		{
			return true;
		}

		public bool akefm(wlwpi current, wlwpi proposal, devum keyExchange)
		{
			return true;
		}
	}
	#endregion
}

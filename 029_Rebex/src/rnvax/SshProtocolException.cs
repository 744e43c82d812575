/*
 * Represents an SSH protocol error whose details live in the exception's Data dictionary: layer,
 * disconnect reason, direction, detail text and an info object. The public and internal properties
 * are thin readers over those keyed entries. One constructor builds its message through
 * FormatMessage. Initialize writes the layer, reason, direction and a derived kind, numeric code
 * and reason name into Data, and copies Detail from an inner SshProtocolException. The copy
 * constructor wraps an existing instance, keeping its classification and prefixed message.
 */
#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

// ReSharper disable InconsistentNaming
namespace rnvax
{
    using System;
    using System.Globalization;

    /// <summary>
    /// SSH/SFTP Network-Protocol error.
    /// </summary>
#pragma warning disable CR2XX9
	public partial class SshProtocolException : icwfa
#pragma warning restore CR2XX9
	{
		/// <summary>
		/// Not serialized, so a deserialized instance has no prefix and GetFullMessage then returns
		/// the plain Message.
		/// </summary>
		[NonSerialized]
		private string prefix;
		public iugnd Layer
		{
			get
			{
				// A missing or wrongly typed entry falls back to xnsxj rather than throwing;
				// Reason and Outgoing do the same with uhvxm and false.
				var value = this.Data[global::ex.fm(1683)];
				if (value is iugnd)
					return (iugnd)value;
				return iugnd.xnsxj;
			}
		}

		internal wsqcr Reason
		{
			get
			{
				var value = this.Data[global::ex.fm(1705)];
				if (value is wsqcr)
					return (wsqcr)value;
				return wsqcr.uhvxm;
			}
		}

		internal bool Outgoing
		{
			get
			{
				var value = this.Data[global::ex.fm(1727)];
				if (value is bool)
					return (bool)value;
				return false;
			}
		}

		internal bool IsDisconnect
		{
			// True for any outgoing error, and for an incoming one whose reason is not uhvxm;
			// uhvxm is also the fallback when no reason is stored.
			get { return (this.Outgoing || this.Reason != wsqcr.uhvxm); }
		}

		internal string Detail
		{
			get { return this.Data[global::ex.fm(1717)] as string; }
			set { this.Data[global::ex.fm(1717)] = value; }
		}

		public yqkkl GetInfo()
		{
			return this.Data[global::ex.fm(1738)] as yqkkl;
		}

		internal void SetInfo(yqkkl value)
		{
			this.Data[global::ex.fm(1738)] = value;
		}

		internal string Prefix
		{
			get { return this.prefix; }
			set { this.prefix = value; }
		}

		/// <summary>
		/// Without a prefix the message is returned unchanged; otherwise yvhib.pziyc combines the
		/// prefix with it.
		/// </summary>
		internal string GetFullMessage()
		{
			var head = this.prefix;
			if (head == null)
				return this.Message;
			return yvhib.pziyc(head, this.Message);
		}

		/// <summary>
		/// Known reasons get a fixed text. Any other value, including rzkiq, uhvxm and qvuhy, which
		/// have no case here, is formatted from its numeric value. The result is then combined with
		/// a direction text chosen by outgoing and with the caller's description.
		/// </summary>
		private static string FormatMessage(wsqcr reason, bool outgoing, string description)
		{
			string reasonString;
			switch (reason)
			{
				case wsqcr.gxxuj:
					reasonString = global::ex.fm(1756);
					break;
				case wsqcr.vvmec:
					reasonString = global::ex.fm(1788);
					break;
				case wsqcr.hchdw:
					reasonString = global::ex.fm(1548);
					break;
				case wsqcr.ldeod:
					reasonString = global::ex.fm(1561);
					break;
				case wsqcr.grugs:
					reasonString = global::ex.fm(1571);
					break;
				case wsqcr.jolpt:
					reasonString = global::ex.fm(1614);
					break;
				case wsqcr.tqxxk:
					reasonString = global::ex.fm(1625);
					break;
				case wsqcr.ypxln:
					reasonString = global::ex.fm(1659);
					break;
				case wsqcr.jlaol:
					reasonString = global::ex.fm(1408);
					break;
				case wsqcr.hgfic:
					reasonString = global::ex.fm(1425);
					break;
				case wsqcr.liodu:
					reasonString = global::ex.fm(1458);
					break;
				case wsqcr.sfjav:
					reasonString = global::ex.fm(1500);
					break;
				case wsqcr.wgbcp:
					reasonString = global::ex.fm(1533);
					break;
				case wsqcr.yntby:
					reasonString = global::ex.fm(1326);
					break;
				default:
					reasonString = yvhib.pziyc(global::ex.fm(1341), (int)reason);
					break;
			}

			return yvhib.ukydw(global::ex.fm(1353), outgoing ? global::ex.fm(1154) : global::ex.fm(1160), reasonString, description);
		}

		internal SshProtocolException(wsqcr reason, bool outgoing, string description)
			: this(reason, outgoing, FormatMessage(reason, outgoing, description), null)
		{
		}

		internal SshProtocolException(wsqcr reason, string description)
			: this(reason, false, description, null)
		{
		}

		internal SshProtocolException(wsqcr reason, string description, System.Exception exception)
			: this(reason, false, description, exception)
		{
		}
		internal SshProtocolException(iugnd layer, string message)
            : this(message, null, layer)
		{
		}

		/// <summary>
		/// Uses the wrapped exception's prefixed message as its own and copies its layer, direction
		/// and reason. Because e is also the inner exception, Initialize then copies its Detail
		/// too.
		/// </summary>
		internal SshProtocolException(SshProtocolException e)
			: base(e.GetFullMessage(), e)
		{
			Initialize(e.Layer, e.Outgoing, e.Reason, e);
		}

		public SshProtocolException()
			: this(null, null)
		{
		}

		public SshProtocolException(string message)
			: this(message, null)
		{
		}

		public SshProtocolException(string message, System.Exception innerException)
			: this(message, innerException, iugnd.xnsxj)
		{
		}

		/// <summary>
		/// Layers map to a kind stored alongside them; nysbk and ioakp share eddya, and unlisted
		/// layers get aaxsz. The reason is stored three ways: as the enum, as an invariant-culture
		/// number string and as a name from GetReasonName.
		/// </summary>
		private void Initialize(iugnd layer, bool outgoing, wsqcr reason, System.Exception innerException)
		{
			jqgjc kind;
			switch (layer)
			{
				case iugnd.hsanu:
					kind = jqgjc.bvtot;
					break;

				case iugnd.awuai:
					kind = jqgjc.vjypy;
					break;

				case iugnd.nysbk:
					kind = jqgjc.eddya;
					break;

				case iugnd.ioakp:
					kind = jqgjc.eddya;
					break;

				case iugnd.inzcz:
					kind = jqgjc.zitjf;
					break;

				case iugnd.crmtv:
					kind = jqgjc.wxnua;
					break;

				case iugnd.vtswx:
					kind = jqgjc.hppcj;
					break;

				default:
					kind = jqgjc.aaxsz;
					break;
			}

			this.Data[global::ex.fm(1683)] = layer;
			this.Data[global::ex.fm(1705)] = reason;
			this.Data[global::ex.fm(1727)] = outgoing;
			this.Data[global::ex.fm(26481)] = kind;
			this.Data[global::ex.fm(26248)] = ((int)reason).ToString(CultureInfo.InvariantCulture);
			this.Data[global::ex.fm(26269)] = GetReasonName(reason);

			// Detail is inherited only from an SshProtocolException inner exception that has one;
			// otherwise Initialize leaves Detail untouched.
			var sshInner = innerException as SshProtocolException;
			if (sshInner == null)
            {
                return;
            }

			var detail = sshInner.Detail;
			if (detail == null)
            {
                return;
            }

			this.Detail = detail;
		}

		/// <summary>
		/// Unlisted values return their number in invariant culture; for example, an unlisted
		/// reason with numeric value 42 yields 42.
		/// </summary>
		private static string GetReasonName(wsqcr reason)
		{
			switch (reason)
			{
				case wsqcr.rzkiq:
					return global::ex.fm(1181);
				case wsqcr.uhvxm:
					return global::ex.fm(1173);
				case wsqcr.gxxuj:
					return global::ex.fm(1193);
				case wsqcr.vvmec:
					return global::ex.fm(1201);
				case wsqcr.hchdw:
					return global::ex.fm(1219);
				case wsqcr.qvuhy:
					return global::ex.fm(1233);
				case wsqcr.ldeod:
					return global::ex.fm(1254);
				case wsqcr.grugs:
					return global::ex.fm(1279);
				case wsqcr.jolpt:
					return global::ex.fm(1036);
				case wsqcr.tqxxk:
					return global::ex.fm(1048);
				case wsqcr.ypxln:
					return global::ex.fm(1084);
				case wsqcr.jlaol:
					return global::ex.fm(1097);
				case wsqcr.hgfic:
					return global::ex.fm(1112);
				case wsqcr.liodu:
					return global::ex.fm(1120);
				case wsqcr.sfjav:
					return global::ex.fm(2959);
				case wsqcr.wgbcp:
					return global::ex.fm(2961);
				case wsqcr.yntby:
					return global::ex.fm(3018);
				default:
					return ((int)reason).ToString(CultureInfo.InvariantCulture);
			}
		}
    }
}

// ReSharper restore InconsistentNaming

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

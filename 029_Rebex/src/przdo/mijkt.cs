/*
 * An exception that keeps its error details in the Data dictionary rather than in fields, so they
 * survive serialization. The properties read those entries back and return a default when a key is
 * missing or holds the wrong type. SetErrorData writes the code, remote flag, category, opcode
 * number and opcode name. The additional data is kept twice: as a cached object and as raw bytes
 * in Data, which hlnfe decodes lazily. uqxfj combines an optional message format with the base
 * message.
 */
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Security;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

#pragma warning disable 1591

namespace przdo
{
	/// <summary>
	/// The exception that is thrown when an SSH-specific error occurs.
	/// </summary>
	[global::System.Serializable]
	public partial class mijkt : global::przdo.clifp
	{
		/// <summary>
		/// Not serialized. hlnfe rebuilds it from the bytes in Data, which is why ijvzg writes both
		/// the field and the Data entry.
		/// </summary>
		[NonSerialized]
		private global::przdo.krfrj additionalData;
		/// <summary>
		/// Not serialized, so after a round trip uqxfj returns the plain base message.
		/// </summary>
		[NonSerialized]
		private string messageFormat;
		/// <summary>
		/// Gets the error code associated with the exception that occured.
		/// </summary>
		public global::przdo.rblbr orham
		{
			get
			{
				// The Data indexer gives null for a missing key, so a missing or wrongly typed
				// entry falls back to qmcpe instead of throwing.
				object value = Data[global::gp.he(698)];
				if (value is global::przdo.rblbr)
				{
					return (global::przdo.rblbr)value;
				}
				return global::przdo.rblbr.qmcpe;
			}
		}

		/// <summary>
		/// Gets the value of OpCode.
		/// </summary>
		internal global::przdo.xhmuy eunov
		{
			get
			{
				object value = Data[global::gp.he(652)];
				if (value is global::przdo.xhmuy)
				{
					return (global::przdo.xhmuy)value;
				}
				return global::przdo.xhmuy.wlfju;
			}
		}

		internal bool euwxk
		{
			get
			{
				object value = Data[global::gp.he(646)];
				if (value is bool)
				{
					return (bool)value;
				}
				return false;
			}
		}

		internal bool wtghb
		{
			get
			{
				// True when the error is marked remote, or when eunov differs from the enum's
				// default value.
				return this.euwxk || this.eunov != default(global::przdo.xhmuy);
			}
		}

		internal string hectk
		{
			get
			{
				return Data[global::gp.he(664)] as string;
			}
			set
			{
				Data[global::gp.he(664)] = value;
			}
		}

		/// <summary>
		/// Gets the value of the additional data.
		/// </summary>
		public global::przdo.krfrj hlnfe()
		{
			if (this.additionalData == null)
			{
				// Decoded once through krfrj.hphzr and then cached. The result stays null when no
				// bytes were stored.
				byte[] raw = Data[global::gp.he(657)] as byte[];
				if (raw != null)
				{
					this.additionalData = global::przdo.krfrj.hphzr(raw);
				}
			}
			return this.additionalData;
		}

		internal void ijvzg(global::przdo.krfrj data)
		{
			this.additionalData = data;
			// Stores the encoded bytes from ncuhp so the value survives serialization. Passing
			// null clears both copies.
			Data[global::gp.he(657)] = ((data != null) ? data.ncuhp() : null);
		}

		internal string pimhk
		{
			get
			{
				return this.messageFormat;
			}
			set
			{
				this.messageFormat = value;
			}
		}

		internal string uqxfj()
		{
			// With no format, the base message comes back unchanged; otherwise roihn.ihwnc merges
			// the format with it.
			if (this.messageFormat == null)
			{
				return base.Message;
			}
			return roihn.ihwnc(this.messageFormat, base.Message);
		}

		/// <summary>
		/// Known opcodes get fixed text. Any other opcode is formatted as its number, so frppw,
		/// wlfju and dcpwi, which have no case here, take the numeric form. The result is joined
		/// with a side marker chosen by remote and with the message.
		/// </summary>
		private static string BuildOpCodeMessage(global::przdo.xhmuy opCode, bool remote, string message)
		{
			string opCodeText;
			switch (opCode)
			{
			case global::przdo.xhmuy.hcuhu:
				opCodeText = global::gp.he(743);
				break;
			case global::przdo.xhmuy.ggaog:
				opCodeText = global::gp.he(711);
				break;
			case global::przdo.xhmuy.qtlej:
				opCodeText = global::gp.he(727);
				break;
			case global::przdo.xhmuy.hikit:
				opCodeText = global::gp.he(572);
				break;
			case global::przdo.xhmuy.wtlek:
				opCodeText = global::gp.he(522);
				break;
			case global::przdo.xhmuy.djbad:
				opCodeText = global::gp.he(533);
				break;
			case global::przdo.xhmuy.hcpuj:
				opCodeText = global::gp.he(636);
				break;
			case global::przdo.xhmuy.ducez:
				opCodeText = global::gp.he(578);
				break;
			case global::przdo.xhmuy.rowho:
				opCodeText = global::gp.he(939);
				break;
			case global::przdo.xhmuy.vujxt:
				opCodeText = global::gp.he(948);
				break;
			case global::przdo.xhmuy.ntspl:
				opCodeText = global::gp.he(921);
				break;
			case global::przdo.xhmuy.oxyhg:
				opCodeText = global::gp.he(999);
				break;
			case global::przdo.xhmuy.fksfy:
				opCodeText = global::gp.he(960);
				break;
			case global::przdo.xhmuy.ercko:
				opCodeText = global::gp.he(821);
				break;
			default:
				opCodeText = roihn.ihwnc(global::gp.he(768), (int)opCode);
				break;
			}
			return roihn.dtqqj(global::gp.he(876), remote ? global::gp.he(169) : global::gp.he(851), opCodeText, message);
		}

		/// <summary>
		/// BuildOpCodeMessage is static because a constructor initializer cannot call instance
		/// members.
		/// </summary>
		internal mijkt(global::przdo.xhmuy p0, bool p1, string p2)
			: this(p0, p1, BuildOpCodeMessage(p0, p1, p2), null)
		{
		}

		/// <summary>
		/// The error is treated as local, with remote set to false and no inner exception.
		/// </summary>
		internal mijkt(global::przdo.xhmuy p0, string p1)
			: this(p0, false, p1, null)
		{
		}

		internal mijkt(global::przdo.xhmuy p0, string p1, Exception p2)
			: this(p0, false, p1, p2)
		{
		}

		internal mijkt(global::przdo.rblbr p0, string p1)
			: this(p1, null, p0)
		{
		}

		/// <summary>
		/// Wraps another instance. It passes that instance's formatted message and the instance
		/// itself to the base, then copies its code, remote flag and opcode into Data.
		/// </summary>
		internal mijkt(global::przdo.mijkt p0)
			: base(p0.uqxfj(), p0)
		{
			SetErrorData(p0.orham, p0.euwxk, p0.eunov, p0);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="mijkt" /> class.
		/// </summary>
		public mijkt()
			: this(null, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="mijkt" /> class
		/// with the specified error message.
		/// </summary>
		/// <param name="message">The message that describes an error.</param>
		public mijkt(string message)
			: this(message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="mijkt" /> class
		/// with its message string set to <paramref name="message" />
		/// and a reference to the inner exception <paramref name="innerException" />
		/// that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for this exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		public mijkt(string message, Exception innerException)
			: this(message, innerException, rblbr.qmcpe)
		{
		}

		/// <summary>
		/// Maps the code to a category, with fjses and jakls both giving eepmd and unlisted codes
		/// giving wyctg. It then stores the code, remote flag, category, opcode and opcode name in
		/// Data.
		/// </summary>
		private void SetErrorData(rblbr code, bool remoteError, xhmuy opCode, Exception inner)
		{
			ofxoa category;
			switch (code)
			{
			case rblbr.ioyqh:
				category = ofxoa.vnvtp;
				break;
			case rblbr.nmacf:
				category = ofxoa.zxigg;
				break;
			case rblbr.fjses:
				category = ofxoa.eepmd;
				break;
			case rblbr.jakls:
				category = ofxoa.eepmd;
				break;
			case rblbr.pdjzu:
				category = ofxoa.gjpvd;
				break;
			case rblbr.bnohk:
				category = ofxoa.avhkc;
				break;
			case rblbr.oydae:
				category = (ofxoa)1;
				break;
			default:
				category = ofxoa.wyctg;
				break;
			}
			Data[global::gp.he(698)] = code;
			Data[global::gp.he(646)] = remoteError;
			Data[global::gp.he(27862)] = category;
			// Invariant culture keeps the decimal text independent of the current culture.
			Data[global::gp.he(27693)] = ((int)opCode).ToString(CultureInfo.InvariantCulture);
			Data[global::gp.he(27682)] = global::przdo.mijkt.GetOpCodeName(opCode);
			// Only an inner mijkt passes on its hectk, and only when that value is non-null, so an
			// existing value is never overwritten with null.
			mijkt innerSsh = inner as global::przdo.mijkt;
			if (innerSsh != null)
			{
				string innerValue = innerSsh.hectk;
				if (innerValue != null)
				{
					hectk = innerValue;
				}
			}
		}

		/// <summary>
		/// Any opcode without a case comes back as its decimal number in invariant culture.
		/// </summary>
		private static string GetOpCodeName(xhmuy opCode)
		{
			switch (opCode)
			{
			case xhmuy.frppw:
				return global::gp.he(160);
			case xhmuy.wlfju:
				return global::gp.he(184);
			case xhmuy.hcuhu:
				return global::gp.he(140);
			case xhmuy.ggaog:
				return global::gp.he(148);
			case xhmuy.qtlej:
				return global::gp.he(234);
			case xhmuy.dcpwi:
				return global::gp.he(244);
			case xhmuy.hikit:
				return global::gp.he(205);
			case xhmuy.wtlek:
				return global::gp.he(198);
			case xhmuy.djbad:
				return global::gp.he(215);
			case xhmuy.hcpuj:
				return global::gp.he(35);
			case xhmuy.ducez:
				return global::gp.he(7);
			case xhmuy.rowho:
				return global::gp.he(108);
			case xhmuy.vujxt:
				return global::gp.he(99);
			case xhmuy.ntspl:
				return global::gp.he(75);
			case xhmuy.oxyhg:
				return global::gp.he(86);
			case xhmuy.fksfy:
				return global::gp.he(436);
			case xhmuy.ercko:
				return global::gp.he(401);
			default:
				return ((int)opCode).ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}

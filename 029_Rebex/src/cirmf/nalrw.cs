using System;
using System.Globalization;

namespace cirmf
{
	/// <summary>
	/// The exception that is thrown when an SSH operation fails.
	/// </summary>
	public partial class nalrw : jbiwa
	{
		[NonSerialized]
		private string prefix;

		/// <summary>
		/// Gets the reason code of the error.
		/// </summary>
		/// <value>The reason code of the error.</value>
		public kpuls fqqfi
		{
			get
			{
				// Values are kept in Exception.Data, so they travel with the exception; a missing
				// or wrongly typed entry falls back to qpdcr.
				object data = this.Data[global::go.hd(110)];
				return (data is kpuls) ? (kpuls)data : kpuls.qpdcr;
			}
		}


		internal toalx nmmmw
		{
			get
			{
				object data = this.Data[global::go.hd(112)];
				return (data is toalx) ? (toalx)data : toalx.nhtvn;
			}
		}

		internal bool xklir
		{
			get
			{
				object data = this.Data[global::go.hd(122)];
				// A missing or non-boolean entry reads as false.
				return ((data is bool) && (bool)data);
			}
		}

		/// <summary>
		/// True if the flag is set or any reason other than nhtvn was recorded.
		/// </summary>
		internal bool muhsz { get => xklir || (nmmmw != toalx.nhtvn); }

		internal string usaxl
		{
			get => this.Data[global::go.hd(140)] as string;
			set => this.Data[global::go.hd(140)] = value;
		}

		/// <summary>
		/// Gets the remote endpoint associated with the error.
		/// </summary>
		/// <value>The remote endpoint.</value>
		public vkoua tuslt() => this.Data[global::go.hd(151)] as vkoua;

		/// <summary>
		/// The endpoint is stored in Data under the same key the public getter reads.
		/// </summary>
		internal void lvabc(vkoua value) => this.Data[global::go.hd(151)] = value;


		internal string rlsub
		{
			get => prefix;
			set => prefix = value;
		}

		internal string rmqam()
		{
			// The prefix is not part of Data, and it is NonSerialized, so it is lost when the
			// exception is serialized.
			string msg = prefix;
			if (msg == null) return this.Message;
			return cvhrb.xyvnq(msg, this.Message);
		}


		private static string mgsvn(toalx reason, bool upload, string fileName)
		{
			string reasonMessage;

			switch (reason)
			{
			case toalx.tnvou: reasonMessage = global::go.hd(165); break;
			case toalx.vxfwr: reasonMessage = global::go.hd(197); break;
			case toalx.hpamv: reasonMessage = global::go.hd(213); break;
			case toalx.nfwiv: reasonMessage = global::go.hd(224); break;
			case toalx.ibvie: reasonMessage = global::go.hd(254); break;

			case toalx.tbmvj: reasonMessage = global::go.hd(3851); break;
			case toalx.dbtkh: reasonMessage = global::go.hd(3872); break;
			case toalx.yzpog: reasonMessage = global::go.hd(3910); break;
			case toalx.tlwvq: reasonMessage = global::go.hd(3929); break;
			case toalx.qzngr: reasonMessage = global::go.hd(3944); break;
			case toalx.czrdh: reasonMessage = global::go.hd(3983); break;
			case toalx.mbbec: reasonMessage = global::go.hd(4005); break;
			case toalx.wbxhy: reasonMessage = global::go.hd(4036); break;
			case toalx.cbtww: reasonMessage = global::go.hd(4075); break;

			// Reasons without their own text get a generic message carrying the numeric value.
			default: reasonMessage = cvhrb.xyvnq(global::go.hd(3588), (int)reason); break;
			}

			// The final message combines direction, reason text and file name.
			return cvhrb.xtmld(global::go.hd(3600), upload ? global::go.hd(3679) : global::go.hd(3665), reasonMessage, fileName);
		}

		internal nalrw(toalx reason, bool upload, string fileName)
			: this(reason, upload, mgsvn(reason, upload, fileName), null)
		{
		}

		internal nalrw(toalx reason, string reasonText)
			: this(reason, false, reasonText, null)
		{
		}

		internal nalrw(toalx reason, string reasonText, Exception innerException)
			: this(reason, false, reasonText, innerException)
		{
		}

		internal nalrw(kpuls reason, string reasonText)
			: this(reasonText, null, reason)
		{
		}


		/// <summary>
		/// Initializes an instance of the <see cref="nalrw"/> class as a copy of the given instance.
		/// </summary>
		/// <param name="source">The source exception to be copied.</param>
		/// <remarks>
		/// This constructor is meant for internal purposes and is not part of public API.
		/// </remarks>
		internal nalrw(nalrw source)
			: base(source.rmqam(), source)
		{
			// The copy keeps the source's sub-reason, flag and reason, and takes the source as the
			// inner exception, so usaxl carries over.
			this.lnosm(source.fqqfi, source.xklir, source.nmmmw, source);
		}

		/// <summary>Initializes a new instance of the <see cref="nalrw"/> class.</summary>
		public nalrw()
			: this(null, null)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="nalrw"/> class with the specified message.
		/// </summary>
		/// <param name="message">The message that describes the error.
		/// </param>
		/// <remarks>This constructor initializes the <see cref="Exception.Message"/> property of the new
		/// instance using the <paramref name="message"/> parameter.
		/// </remarks>
		public nalrw(string message)
			: this(message, null)
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="nalrw"/> class with the specified
		/// message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		public nalrw(string message, Exception innerException)
			: this(message, innerException, kpuls.qpdcr)
		{
		}

		/// <summary>
		/// Records the reason fields in Data and derives a category from the sub-reason; unlisted
		/// sub-reasons fall back to vsxzl.
		/// </summary>
		private void lnosm(kpuls subReason, bool explicitImplicit, toalx reason, Exception innerException)
		{
			ibbwi category;

			switch (subReason)
			{
			case kpuls.nxzyb: category = ibbwi.iecmg; break;
			case kpuls.huufe: category = ibbwi.ttxyq; break;
			// Two sub-reasons share one category.
			case kpuls.pwmiz: case kpuls.irgjl: category = ibbwi.yxrsq; break;
			case kpuls.bhvlm: category = ibbwi.veakc; break;
			case kpuls.naasx: category = ibbwi.sbcvp; break;
			case kpuls.wgeix: category = ibbwi.lyotk; break;
			default: category = ibbwi.vsxzl; break;
			}

			this.Data[global::go.hd(110)] = subReason;
			this.Data[global::go.hd(112)] = reason;
			this.Data[global::go.hd(122)] = explicitImplicit;
			this.Data[global::go.hd(25274)] = category;
			// The reason is stored as invariant-culture text, so it reads the same under any
			// locale.
			this.Data[global::go.hd(25283)] = ((int)reason).ToString(CultureInfo.InvariantCulture);
			this.Data[global::go.hd(25302)] = dnwnh(reason);

			if (innerException is nalrw se)
			{
				// Carries usaxl over from a wrapped exception of the same type, but never
				// overwrites it with null.
				if (se.usaxl != null) this.usaxl = se.usaxl;
			}
		}

		private static string dnwnh(toalx reason)
		{
			switch (reason)
			{
			case toalx.wrlkg: return global::go.hd(3684);
			case toalx.nhtvn: return global::go.hd(3692);
			case toalx.tnvou: return global::go.hd(3696);
			case toalx.vxfwr: return global::go.hd(3720);
			case toalx.hpamv: return global::go.hd(3742);
			case toalx.vpmds: return global::go.hd(3752);
			case toalx.nfwiv: return global::go.hd(3763);
			case toalx.ibvie: return global::go.hd(3770);
			case toalx.tbmvj: return global::go.hd(3797);
			case toalx.dbtkh: return global::go.hd(3809);
			case toalx.yzpog: return global::go.hd(3333);
			case toalx.tlwvq: return global::go.hd(3344);
			case toalx.qzngr: return global::go.hd(3361);
			case toalx.czrdh: return global::go.hd(3385);
			case toalx.mbbec: return global::go.hd(3402);
			case toalx.wbxhy: return global::go.hd(3432);
			case toalx.cbtww: return global::go.hd(3479);

			default:
				// Unnamed reasons fall back to their numeric value as text.
				return ((int)reason).ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}

/*
 * Builds SSH service exceptions and keeps their status, reason, remote flag, description and
 * channel reject info in the exception's Data dictionary rather than in fields, so the values
 * travel with the exception. Constructors chain to one that calls Initialize, which maps the
 * status to a severity and stores every value. FormatMessage builds the text for reason-based
 * errors, and GetFullMessage can wrap Message in a stored format string. The copy constructor
 * carries all of this over from an existing instance.
 */
namespace qzkcw
{
	/// <summary>
	/// The exception that is thrown on various service problems.
	/// </summary>
	/// <seealso cref="System.Exception"/>
	/// <threadsafety static="true" instance="false"/>
	public partial class SshServiceException : cddyl
	{
		// internal constructors

		internal SshServiceException(weemu reason, bool remote, string description) : this(reason, remote, FormatMessage(reason, remote, description), null) { }
		/// <summary>
		/// Both reason-and-message overloads record the error as local (remote false); only the
		/// first constructor formats the message from the reason.
		/// </summary>
		internal SshServiceException(weemu reason, string message) : this(reason, false, message, null) { }
		internal SshServiceException(weemu reason, string message, System.Exception inner) : this(reason, false, message, inner) { }
		internal SshServiceException(rnynu status, string message) : this(message, null, status) { }

		/// <summary>
		/// The new exception gets the source's full message and keeps the source as its inner
		/// exception, so Initialize also copies its Description.
		/// </summary>
		internal SshServiceException(SshServiceException e)
			: base(e.GetFullMessage(), e)
		{
			this.Initialize(e.Status, e.IsRemote, e.Reason, e);
		}

		// builds the message from the reason, the remote/local context and the description
		private static string FormatMessage(weemu reason, bool remote, string description)
		{
			string d;
			// Each listed reason has its own text; any other value falls back to a text formatted
			// with the reason's numeric value.
			switch (reason)
			{
				case weemu.xnlgr: d = fs.gh(617); break;
				case weemu.dszor: d = fs.gh(649); break;
				case weemu.dxvqy: d = fs.gh(665); break;
				case weemu.tnhxk: d = fs.gh(684); break;
				case weemu.qtjpu: d = fs.gh(694); break;
				case weemu.qlrsa: d = fs.gh(731); break;
				case weemu.ylutx: d = fs.gh(748); break;
				case weemu.mashd: d = fs.gh(782); break;
				case weemu.xkjrb: d = fs.gh(789); break;
				case weemu.bpnxy: d = fs.gh(804); break;
				case weemu.bnwbp: d = fs.gh(839); break;
				case weemu.kesob: d = fs.gh(873); break;
				case weemu.ewmpt: d = fs.gh(904); break;
				case weemu.khwsr: d = fs.gh(955); break;
				default: d = bracl.sazvu(fs.gh(968), new object[] { (int)reason }); break;
			}

			// Joins the remote or local text, the reason text and the caller's description into
			// one message.
			return bracl.sazvu(fs.gh(988), new object[] { remote ? fs.gh(7191) : fs.gh(7197), d, description });
		}

		// original value of Message, used to rebuild the message with more context
		[System.NonSerialized]
		private string originalMessage;

		/// <summary>
		/// Gets the status of the error.
		/// </summary>
		/// <value>An <see cref="rnynu"/> value.</value>
		public rnynu Status
		{
			get
			{
				// A missing or wrongly typed entry gives kphlr, the same status the message-only
				// constructors use.
				object status = this.Data[fs.gh(550)];
				return status is rnynu ? (rnynu)status : rnynu.kphlr;
			}
		}

		// reason of the error
		internal weemu Reason
		{
			get
			{
				// A missing or wrongly typed entry gives xhrnr; IsRemote below falls back to false
				// in the same way.
				object reason = this.Data[fs.gh(572)];
				return reason is weemu ? (weemu)reason : weemu.xhrnr;
			}
		}

		// whether the problem was signaled by the remote side
		internal bool IsRemote
		{
			get
			{
				object remote = this.Data[fs.gh(586)];
				return remote is bool ? (bool)remote : false;
			}
		}

		/// <summary>
		/// True when the error came from the remote side or the reason is not the enum's zero
		/// value.
		/// </summary>
		internal bool HasDetails => this.IsRemote || this.Reason != default(weemu);

		internal string Description
		{
			get { return this.Data[fs.gh(576)] as string; }
			set { this.Data[fs.gh(576)] = value; }
		}

		/// <summary>
		/// Gets the channel rejection information.
		/// </summary>
		/// <returns>
		/// A <see cref="vlfee"/> object, containing the channel rejection 
		/// information, or a null reference if the information is not available.
		/// </returns>
		public vlfee GetRejectInfo() { return this.Data[fs.gh(607)] as vlfee; }

		internal void SetRejectInfo(vlfee value) { this.Data[fs.gh(607)] = value; }

		internal string OriginalMessage { get { return this.originalMessage; } set { this.originalMessage = value; } }

		// message including the original message, if any
		internal string GetFullMessage()
		{
			string original = this.originalMessage;
			// With no stored original, Message is returned as is; otherwise the original is
			// formatted with the current Message as its only argument.
			return original == null ? this.Message : bracl.sazvu(original, new object[] { this.Message });
		}

		public SshServiceException() : this((string)null, null) { }
		public SshServiceException(string message) : this(message, null) { }
		public SshServiceException(string message, System.Exception inner) : this(message, inner, rnynu.kphlr) { }

		private void Initialize(rnynu status, bool remote, weemu reason, System.Exception inner)
		{
			frpry severity;
			// Both zqdnw and ywpjr map to ybhqk, and any unlisted status gets zmmhs, the same
			// severity as kphlr.
			switch (status)
			{
				case rnynu.kphlr: severity = frpry.zmmhs; break;
				case rnynu.ahxmi: severity = frpry.hdoub; break;
				case rnynu.njwcp: severity = frpry.iicef; break;
				case rnynu.zqdnw: severity = frpry.ybhqk; break;
				case rnynu.ywpjr: severity = frpry.ybhqk; break;
				case rnynu.mbwoh: severity = frpry.ibcjc; break;
				case rnynu.sdepv: severity = frpry.nagyk; break;
				case rnynu.xybqv: severity = (frpry)1; break;
				default: severity = frpry.zmmhs; break;
			}
			// The reason is stored three ways: as the enum, as an invariant-culture number and as
			// a name from GetReasonName.
			this.Data[fs.gh(550)] = status;
			this.Data[fs.gh(586)] = remote;
			this.Data[fs.gh(572)] = reason;
			this.Data[fs.gh(31123)] = severity;
			this.Data[fs.gh(31124)] = ((int)reason).ToString(global::System.Globalization.CultureInfo.InvariantCulture);
			this.Data[fs.gh(31143)] = GetReasonName(reason);

			// A non-null Description on an inner exception of this type replaces this one's.
			SshServiceException innerException = inner as SshServiceException;
			if (innerException != null)
			{
				string relevantDescription = innerException.Description;
				if (relevantDescription != null) this.Description = relevantDescription;
			}
		}

		private static string GetReasonName(weemu reason)
		{
			switch (reason)
			{
				// Reasons without a name fall back to their number, so a reason value of 42 would
				// be stored as "42".
				case weemu.clocm: return fs.gh(7208);
				case weemu.xhrnr: return fs.gh(7200);
				case weemu.xnlgr: return fs.gh(7228);
				case weemu.dszor: return fs.gh(7236);
				case weemu.dxvqy: return fs.gh(7254);
				case weemu.efmfk: return fs.gh(7268);
				case weemu.tnhxk: return fs.gh(7283);
				case weemu.qtjpu: return fs.gh(7306);
				case weemu.qlrsa: return fs.gh(7321);
				case weemu.ylutx: return fs.gh(7341);
				case weemu.mashd: return fs.gh(7369);
				case weemu.xkjrb: return fs.gh(7388);
				case weemu.bpnxy: return fs.gh(7405);
				case weemu.bnwbp: return fs.gh(7413);
				case weemu.kesob: return fs.gh(7450);
				case weemu.ewmpt: return fs.gh(7460);
				case weemu.khwsr: return fs.gh(7519);
				default: return ((int)reason).ToString(global::System.Globalization.CultureInfo.InvariantCulture);
			}
		}
	}
}

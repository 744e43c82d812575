/*
 * An abstract base for handshake session states in which each instance keeps its own role, kind,
 * session id and transcript hash, while every other piece of state lives in one qhjts context that
 * a state built from a previous state takes over by reference. The public per-message entry points
 * hand each message to a protected virtual handler and turn any thrown exception into a failure
 * result. nller records a message: it feeds the transcript hash until two ymhnf messages have been
 * counted, fills the gpckf and uqiet slots, and appends the message to the shared list.
 * CreateSessionInfo builds a summary from that recorded data, and pxtig or Dispose then release
 * the messages, keys and states.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal abstract class fgnsf : bttvl, IDisposable, IEquatable<fgnsf>
	{
		private const int HelloLimit = 2;

		private readonly nbvjl role;

		private readonly szwyn factory;

		private readonly vykiv encoder;

		private readonly zmjuz kind;

		private bool disposed;

		/// <summary>
		/// May be empty; when present it is disposed by uzstg, so a hash passed in is owned by this
		/// state.
		/// </summary>
		private krgyz<zwebt> transcriptHash;

		/// <summary>
		/// Holds the state this one was built from, and is emptied by ClearStates.
		/// </summary>
		private krgyz<bttvl> previousState;

		/// <summary>
		/// A value of -1 means not yet assigned, which is the only case in which the bvzpu setter
		/// accepts a new id.
		/// </summary>
		private long sessionId;

		/// <summary>
		/// One context object shared by a whole chain of states, so a change made through any state
		/// in the chain is seen by all of them.
		/// </summary>
		private readonly qhjts shared;

		/// <summary>
		/// Copies the role, transcript hash and session id from the previous state and reuses its
		/// shared context.
		/// </summary>
		protected fgnsf(szwyn factory, vykiv encoder, fgnsf previous, zmjuz kind)
			: this(factory, encoder, previous.gzzax, kind, previous.tlmcf, previous.bvzpu, (krgyz<fgnsf>)previous)
		{
		}

		private fgnsf(szwyn factory, vykiv encoder, nbvjl role, zmjuz kind, krgyz<zwebt> transcriptHash, long sessionId, krgyz<fgnsf> previous)
		{
			if (factory == null)
			{
				throw new ArgumentNullException(nameof(factory));
			}
			if (encoder == null)
			{
				throw new ArgumentNullException(nameof(encoder));
			}
			// Both role and kind must differ from their enum defaults, which serve as "not set".
			if (role == default(nbvjl))
			{
				throw new ArgumentException(nameof(role));
			}
			if (kind == default(zmjuz))
			{
				throw new ArgumentException(nameof(kind));
			}
			this.factory = factory;
			this.encoder = encoder;
			this.role = role;
			this.kind = kind;
			this.transcriptHash = transcriptHash;
			this.sessionId = sessionId;
			// A chained state reuses the previous context as it is and skips the initialisation
			// below, so recorded messages, key schedules and the state stack carry over.
			if (previous.wopni)
			{
				fgnsf previousSession = previous.zqxrh();
				previousState = (bttvl)previousSession;
				shared = previousSession.shared;
				return;
			}
			// A new context starts with empty collections and empty optional slots, and igjrv is
			// set to true so that nller records messages.
			qhjts context = new qhjts();
			context.wcmws = new List<jjnpr>();
			shared = context;
			previousState = ulvsv.pudgg<bttvl>();
			shared.siqnp = new Stack<bttvl>();
			shared.cgtxl = default(krgyz<yhxoa>);
			shared.wxlhd = 0;
			shared.abtnj = new Dictionary<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, yhxoa>();
			shared.iinyb = new dgwnx<jxget>();
			shared.gtyul = krgyz<lzaya>.snfsr;
			shared.gvtyn = krgyz<oclel>.snfsr;
			shared.oafnb = krgyz<oclel>.snfsr;
			shared.igjrv = true;
			shared.zaemx = null;
			shared.tttjw = null;
			shared.lxzzo = krgyz<hevyd>.snfsr;
			shared.cftmf = krgyz<hevyd>.snfsr;
			shared.wsawa = krgyz<rfivb>.snfsr;
			shared.wwdqo = krgyz<rfivb>.snfsr;
			shared.bvdqa = default(int?);
		}

		/// <summary>
		/// Root constructor with no previous state, so it always builds a new shared context.
		/// </summary>
		protected fgnsf(szwyn factory, vykiv encoder, nbvjl role, zmjuz kind, long sessionId, krgyz<zwebt> transcriptHash)
			: this(factory, encoder, role, kind, transcriptHash, sessionId, krgyz<fgnsf>.snfsr)
		{
		}

		public krgyz<zwebt> tlmcf
		{
			get
			{
				return transcriptHash;
			}
			// Before the new hash is kept, every message that bloqx yields is fed into it, so a
			// hash set late still covers the messages recorded earlier.
			protected set
			{
				zwebt hash = value.zqxrh();
				foreach (hrwgf message in bloqx())
				{
					hash.hphgq(message.uatbs);
				}
				transcriptHash = value;
			}
		}

		public wgbsj kfrcb
		{
			get
			{
				// Falls back to fujqx.kearr when the shared context holds no logger.
				wgbsj logger = shared.giihs;
				if (logger == null)
				{
					logger = fujqx.kearr;
				}
				return logger;
			}
			internal set
			{
				shared.giihs = value;
			}
		}

		public dgwnx<jxget> yqtbl
		{
			get
			{
				return zrric.iinyb;
			}
		}

		public saiiq yyocp
		{
			get
			{
				return zrric.tttjw;
			}
			set
			{
				zrric.tttjw = value;
			}
		}

		public krgyz<hevyd> nnsbk
		{
			get
			{
				return zrric.lxzzo;
			}
		}

		public krgyz<hevyd> kxore
		{
			get
			{
				return zrric.cftmf;
			}
		}

		public krgyz<rfivb> pwdzf
		{
			get
			{
				return zrric.wsawa;
			}
		}

		public krgyz<rfivb> cjvbk
		{
			get
			{
				return zrric.wwdqo;
			}
		}

		protected szwyn nkdmt
		{
			get
			{
				return factory;
			}
		}

		protected bool oocej
		{
			get
			{
				return zrric.tttjw.ttjzj;
			}
		}

		/// <summary>
		/// Every public entry point below works the same way: null is rejected at once, and any
		/// exception from the handler is wrapped by wsiwv.aulpi, so the caller gets a failure
		/// result instead of an exception.
		/// </summary>
		public nhffi<qpxjr> ypyid(eqmty message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.heexe(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> bjqwq(ajoaa message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.buops(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> ukvtw(qyetl message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.bqmlt(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> kbvxs(vjzbd message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.vusrl(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> rdwfm(qnfas message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.vxvce(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> kugrq(fyzko message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.ebrwf(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> qzjmb(rfivb message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.cqzth(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> txjuu(mkudg message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.xpjht(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> xtcwd(pwzuk message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.asftj(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> hedqk(lrmkx message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.gfvhc(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> dmgwh(hevyd message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.exvnf(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> ddwyn(tklia message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.rblpq(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> uwpkp(nzwki message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.pgswi(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> dufkv(djnym message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.oggkx(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> cmnam(orqtg message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.vlpze(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> qfgvy(evsjx message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.bwzbw(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public nhffi<qpxjr> fqzcc(vdkes message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			nhffi<qpxjr> result;
			try
			{
				result = this.fsrzr(message);
			}
			catch (Exception exc)
			{
				result = wsiwv.aulpi(exc);
			}
			return result;
		}

		public virtual krgyz<yhxoa> ogvub(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType)
		{
			// Looks the schedule up by type in the shared dictionary.
			return vtrzb.yfqfe<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, yhxoa>(zrric.abtnj, keyScheduleType);
		}

		/// <summary>
		/// Removes the entry without disposing it, so after this call DisposeKeySchedules no longer
		/// reaches the returned schedule.
		/// </summary>
		public virtual krgyz<yhxoa> rlfjd(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keyScheduleType)
		{
			krgyz<yhxoa> result = this.ogvub(keyScheduleType);
			zrric.abtnj.Remove(keyScheduleType);
			return result;
		}

		/// <summary>
		/// Disposes each stored schedule and empties the dictionary. Setting kehoy to empty adds
		/// nothing back, because its setter adds only a present value.
		/// </summary>
		public void satsz()
		{
			foreach (KeyValuePair<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, yhxoa> keyValuePair in zrric.abtnj)
			{
				keyValuePair.Value.Dispose();
			}
			zrric.abtnj.Clear();
			kehoy = default(krgyz<yhxoa>);
		}

		/// <summary>
		/// A second call does nothing. If cleanup throws, the error is logged instead of rethrown,
		/// and the finally block still clears the shared logger and marks the state disposed; since
		/// the logger is shared, the other states in the chain lose it too.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			try
			{
				this.uzstg(true);
			}
			catch (Exception ex)
			{
				dulks.hdjwl(shared.giihs ?? fujqx.kearr, default(jvmqm), "Unhandled exception while closing", "SessionState", ex);
			}
			finally
			{
				shared.giihs = null;
				disposed = true;
			}
		}

		/// <summary>
		/// Two distinct instances count as equal when they have the same kind and session id, and
		/// GetHashCode combines exactly those two values.
		/// </summary>
		public bool Equals(fgnsf other)
		{
			return other != null && (this == other || (kind == other.kind && sessionId == other.sessionId));
		}

		public krgyz<yhxoa> kehoy
		{
			get
			{
				return zrric.cgtxl;
			}
			protected set
			{
				// When a schedule is present, any entry of the same type is removed first, so
				// Dictionary.Add does not throw on a repeated type.
				zrric.cgtxl = value;
				if (zrric.cgtxl.wopni)
				{
					yhxoa keySchedule = zrric.cgtxl.zqxrh();
					this.rlfjd(keySchedule.lghis);
					zrric.abtnj.Add(keySchedule.lghis, keySchedule);
				}
			}
		}

		public long bvzpu
		{
			get
			{
				return sessionId;
			}
			// The id can be set only once. Example: a state built with -1 accepts 7, and a second
			// set throws InvalidOperationException; a negative value throws ArgumentException.
			protected set
			{
				if (sessionId != -1L)
				{
					throw new InvalidOperationException();
				}
				if (value < 0L)
				{
					throw new ArgumentException("Value can't be negative.");
				}
				sessionId = value;
			}
		}

		public int? cnggb
		{
			get
			{
				return shared.bvdqa;
			}
			protected set
			{
				shared.bvdqa = value;
			}
		}

		public IEnumerable<bttvl> qqniy
		{
			get
			{
				return shared.siqnp;
			}
		}

		public krgyz<bttvl> eoref
		{
			get
			{
				return previousState;
			}
		}

		/// <summary>
		/// Enumerates the shared recorded list lazily, so the result reflects any later additions.
		/// </summary>
		public IEnumerable<hrwgf> fatjx
		{
			get
			{
				return zrric.wcmws.Select((jjnpr entry) => entry.vyodo.zqxrh());
			}
		}

		public nbvjl gzzax
		{
			get
			{
				return role;
			}
		}

		public zmjuz yypnh
		{
			get
			{
				return kind;
			}
		}

		public vykiv dbzzu
		{
			get
			{
				return encoder;
			}
		}

		public krgyz<lzaya> uzgii
		{
			get
			{
				return zrric.gtyul;
			}
			set
			{
				zrric.gtyul = value;
			}
		}

		public krgyz<oclel> grblx
		{
			get
			{
				return zrric.oafnb;
			}
			protected set
			{
				zrric.oafnb = value;
			}
		}

		public krgyz<oclel> kmssq
		{
			get
			{
				return zrric.gvtyn;
			}
			protected set
			{
				zrric.gvtyn = value;
			}
		}

		public brbas nbire
		{
			get
			{
				// Returns the cached summary when one exists; otherwise CreateSessionInfo builds
				// one and caches it in zaemx.
				return zrric.zaemx ?? this.CreateSessionInfo();
			}
		}

		public virtual IEnumerable<TMessage> ubnce<TMessage>() where TMessage : hrwgf
		{
			return this.fatjx.OfType<TMessage>();
		}

		/// <summary>
		/// Returns the first entry that IndexOf matches against a jjnpr built from the type, or an
		/// empty result when none matches.
		/// </summary>
		public virtual krgyz<TMessage> fnghi<TMessage>(nqscu messageType) where TMessage : hrwgf
		{
			int index = shared.wcmws.IndexOf(new jjnpr(messageType));
			if (index == -1)
			{
				return krgyz<TMessage>.snfsr;
			}
			jjnpr entry = shared.wcmws[index];
			return entry.vyodo.zqxrh() as TMessage;
		}

		public override bool Equals(object obj)
		{
			// Unlike the typed overload, this one also requires the same runtime type.
			return obj != null && (this == obj || (!(obj.GetType() != this.GetType()) && this.Equals((fgnsf)obj)));
		}

		public override int GetHashCode()
		{
			// Example: kind 3 and sessionId 5 give 3*397 = 1191, and 1191 ^ 5 = 1186.
			return (int)kind * 397 ^ sessionId.GetHashCode();
		}

		public override string ToString()
		{
			return roihn.ihwnc("SessionState(", kind);
		}

		public virtual nhffi<hrwgf> nller(hrwgf message)
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			// Messages flagged aicbm are never hashed. Once wxlhd reaches 2, no further message is
			// hashed, so with two ymhnf messages hashed, a third message is left out of the
			// transcript.
			if (!message.aicbm && !this.IsHelloLimitReached())
			{
				if (transcriptHash.wopni)
				{
					transcriptHash.zqxrh().hphgq(message.uatbs);
				}
				if (message.rzgvt.dlbsh == nqscu.ymhnf)
				{
					shared.wxlhd++;
				}
			}
			// After vmbqn has cleared igjrv, messages pass through without being captured or
			// recorded.
			if (!zrric.igjrv)
			{
				return message;
			}
			switch (message.rzgvt.dlbsh)
			{
			case nqscu.gpckf:
				{
					hevyd hello = (hevyd)message;
					// cftmf always holds the latest gpckf message, and lxzzo keeps the first one
					// because it is filled only while empty.
					zrric.cftmf = hello;
					if (zrric.lxzzo.ufeas)
					{
						zrric.lxzzo = hello;
					}
					break;
				}
			case nqscu.uqiet:
				{
					rfivb finished = (rfivb)message;
					// fjvrm decides whether the message goes into the wwdqo slot or the wsawa
					// slot.
					if (finished.fjvrm)
					{
						zrric.wwdqo = finished;
					}
					else
					{
						zrric.wsawa = finished;
					}
					break;
				}
			}
			zrric.wcmws.Add(new jjnpr(message));
			return message;
		}

		public virtual nhffi<hrwgf> bbznt(hrwgf message)
		{
			// Encodes the message with the shared encoder and stores the bytes on the message
			// itself.
			grzng<byte> htelf = this.dbzzu.odedt(message);
			message.htelf = htelf;
			return message;
		}

		/// <summary>
		/// Compiled only in DEBUG builds, and it acts only on a disposed state.
		/// </summary>
		[Conditional("DEBUG")]
		protected virtual void vptgd()
		{
			if (disposed)
			{
				ytzsi.fybps(this.GetType());
			}
		}

		/// <summary>
		/// For role mwctj the ovcec.orwnu flag decides, and for role mhzau the ovcec.ppwwv flag
		/// decides. When the flag is set, recording stops and the method returns true; every other
		/// case returns false.
		/// </summary>
		protected virtual nhffi<bool> vmbqn()
		{
			switch (gzzax)
			{
			case nbvjl.mwctj:
				if (ovcec.orwnu)
				{
					zrric.igjrv = false;
					return true;
				}
				break;
			case nbvjl.mhzau:
				if (ovcec.ppwwv)
				{
					zrric.igjrv = false;
					return true;
				}
				break;
			}
			return false;
		}

		protected virtual nhffi<qpxjr> pgswi(nzwki message)
		{
			// Stays in this state if it already has kind jbrjo; otherwise it asks the factory for
			// a jbrjo state built from this one.
			return (this.yypnh == zmjuz.jbrjo) ? new qpxjr(this) : new qpxjr(this.nkdmt.bohzh(this, zmjuz.jbrjo, this.aqzep));
		}

		protected virtual nhffi<qpxjr> vusrl(vjzbd message)
		{
			// The base handlers with this body reject their message as an unexpected type, using
			// its type code; subclasses override the ones they accept.
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> vxvce(qnfas message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> ebrwf(fyzko message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> cqzth(rfivb message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> asftj(pwzuk message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> gfvhc(lrmkx message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> exvnf(hevyd message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> rblpq(tklia message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> heexe(eqmty message)
		{
			// The base handlers with this body fail with no exception attached.
			return wsiwv.aulpi(krgyz<Exception>.snfsr);
		}

		protected virtual nhffi<qpxjr> bqmlt(qyetl message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> oggkx(djnym message)
		{
			return wsiwv.aulpi(krgyz<Exception>.snfsr);
		}

		protected virtual nhffi<qpxjr> xpjht(mkudg message)
		{
			return wsiwv.ckbas(xhsyu.fljnr(message.rzgvt.dlbsh));
		}

		protected virtual nhffi<qpxjr> buops(ajoaa message)
		{
			return wsiwv.aulpi(krgyz<Exception>.snfsr);
		}

		protected virtual nhffi<qpxjr> bwzbw(evsjx message)
		{
			return wsiwv.aulpi(krgyz<Exception>.snfsr);
		}

		protected virtual nhffi<qpxjr> vlpze(orqtg message)
		{
			// Pushes this state onto the shared stack first, and only after the push succeeds does
			// it pick the next state.
			return gacax.grunm<euinp, qpxjr, qpxjr>(this.qrhec(this), pushed => this.ResolveNextState(message), (pushed, next) => next);
		}

		protected virtual nhffi<qpxjr> fsrzr(vdkes message)
		{
			return wsiwv.aulpi(krgyz<Exception>.snfsr);
		}

		private nhffi<qpxjr> ResolveNextState(orqtg message)
		{
			krgyz<qpxjr> nextState;
			// The message's own ygpsd state wins when present; otherwise the handshake stays in
			// this state.
			if (message.ygpsd.wopni)
			{
				nextState = message.ygpsd;
				return nextState.zqxrh();
			}
			return new qpxjr(this);
		}

		/// <summary>
		/// The loop does not stop at the first unsupported extension, so the error names the last
		/// one. Example: received A, B and C, with B and C not allowed, reports C. An empty
		/// received list succeeds.
		/// </summary>
		protected nhffi<euinp> ndjnn(fdayw allowed, fdayw received)
		{
			uucuq unsupported = null;
			foreach (uucuq extension in received.veevm)
			{
				if (!allowed.kxeer(extension.mmlfm))
				{
					unsupported = extension;
				}
			}
			if (unsupported != null)
			{
				return wsiwv.wwmje(xhsyu.beqbu(unsupported.mmlfm));
			}
			return euinp.rhdaw;
		}

		protected rftnm aqzep
		{
			get
			{
				// Falls back to rftnm.wemsd when no tttjw object is set.
				if (zrric.tttjw != null)
				{
					return zrric.tttjw.lvklr;
				}
				return rftnm.wemsd;
			}
		}

		internal qhjts zrric
		{
			get
			{
				return shared;
			}
		}

		/// <summary>
		/// Null is rejected so that the shared stack never holds a null entry.
		/// </summary>
		protected virtual nhffi<euinp> qrhec(bttvl state)
		{
			if (state == null)
			{
				throw new ArgumentNullException("state");
			}
			shared.siqnp.Push(state);
			return euinp.rhdaw;
		}

		protected virtual void uzstg(bool disposing)
		{
			// Releases the transcript hash, both key slots, the key schedules, the recorded
			// messages, the state stack and tttjw. Because the context is shared, this also
			// affects every other state in the chain.
			if (disposing)
			{
				if (transcriptHash.wopni)
				{
					zwebt hash = transcriptHash.zqxrh();
					hash.Dispose();
				}
				if (zrric.oafnb.wopni)
				{
					zrric.oafnb.zqxrh().Dispose();
				}
				if (zrric.gvtyn.wopni)
				{
					zrric.gvtyn.zqxrh().Dispose();
				}
				this.DisposeKeySchedules();
				this.DisposeMessages();
				this.ClearStates();
				zrric.tttjw.Dispose();
			}
		}

		protected virtual nhffi<bool> pxtig()
		{
			switch (gzzax)
			{
			case nbvjl.mwctj:
				if (ovcec.orwnu)
				{
					// The session info must be built before DisposeMessages runs, because
					// CreateSessionInfo reads recorded messages and the transcript hash.
					this.CreateSessionInfo();
					this.DisposeMessages();
					this.ClearStates();
					return this.vmbqn();
				}
				break;
			case nbvjl.mhzau:
				if (ovcec.ppwwv)
				{
					this.CreateSessionInfo();
					this.DisposeMessages();
					this.ClearStates();
					return this.vmbqn();
				}
				break;
			}
			return false;
		}

		/// <summary>
		/// Yields the messages not flagged aicbm, up to and including the second ymhnf message.
		/// Because it is lazy, wxlhd is written only when enumeration runs to the end with fewer
		/// than two ymhnf messages; stopping at the second one leaves wxlhd unchanged.
		/// </summary>
		protected IEnumerable<hrwgf> bloqx()
		{
			int helloCount = 0;
			foreach (jjnpr entry in shared.wcmws)
			{
				hrwgf message = entry.vyodo.zqxrh();
				if (!message.aicbm)
				{
					yield return message;
				}
				if (message.rzgvt.dlbsh == nqscu.ymhnf)
				{
					helloCount++;
				}
				if (helloCount == 2)
				{
					yield break;
				}
			}
			shared.wxlhd = helloCount;
		}

		private brbas CreateSessionInfo()
		{
			bool isClient = gzzax == nbvjl.mwctj;
			// The peer key is used only in the mwctj role. Both keys pass through iaqnv before
			// they are stored.
			krgyz<oclel> peerKey = isClient ? rwzdf.tmeyh<oclel, oclel>(this.grblx, (oclel key) => key.iaqnv()) : krgyz<oclel>.snfsr;
			vtjyj<uqlly> entries = (vtjyj<uqlly>)grzng<uqlly>.twjjx;
			if (isClient)
			{
				krgyz<hevyd> hello = this.kxore;
				// For the mwctj role the entries come from the wumht extension of the latest gpckf
				// message; for the other role they come from the recorded lssxn message. If
				// neither is found, the empty twjjx list is kept.
				krgyz<uucuq> extension = hello.zqxrh().jeqty(rwvrz.wumht);
				if (extension.wopni)
				{
					entries = extension.zqxrh().phfft<fqmee>().meiqr;
				}
			}
			else
			{
				krgyz<fqmee> extensionData = this.fnghi<djnym>(nqscu.lssxn).zqxrh().qzypp;
				if (extensionData.wopni)
				{
					entries = extensionData.zqxrh().meiqr;
				}
			}
			// Requires a transcript hash, whose algorithm is recorded in the summary.
			HashingAlgorithmId hashAlgorithm = transcriptHash.zqxrh().nbokg;
			mwcgz keys = new mwcgz(rwzdf.tmeyh<oclel, oclel>(this.kmssq, (oclel key) => key.iaqnv()), peerKey);
			// Caches the result, so nbire returns this object from then on.
			zrric.zaemx = new brbas(bvzpu, cnggb, gzzax, keys, entries, hashAlgorithm, uzgii);
			return zrric.zaemx;
		}

		private bool IsHelloLimitReached()
		{
			return shared.wxlhd == 2;
		}

		private void DisposeKeySchedules()
		{
			foreach (KeyValuePair<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, yhxoa> keyValuePair in zrric.abtnj)
			{
				// Unlike satsz, this disposes the object returned by yktcm for each schedule.
				keyValuePair.Value.yktcm().Dispose();
			}
			zrric.abtnj.Clear();
		}

		private void ClearStates()
		{
			shared.siqnp.Clear();
			// Also unlinks this state from its predecessor.
			previousState = krgyz<bttvl>.snfsr;
		}

		private void DisposeMessages()
		{
			// Disposes each recorded message, then empties the shared list for every state in the
			// chain.
			foreach (jjnpr entry in zrric.wcmws)
			{
				entry.vyodo.zqxrh().Dispose();
			}
			zrric.wcmws.Clear();
		}

		private bool IsCurrentState()
		{
			Stack<bttvl> states = shared.siqnp;
			return states.Count == 0 || states.Peek() == this;
		}
	}
}

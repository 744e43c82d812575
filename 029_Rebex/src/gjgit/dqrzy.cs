/*
 * Defines an rcgbz state of kind sywxm.jgjgk that writes and answers smkny messages and adds
 * ticket items when nzvvo runs. Its mkdof performs three secret steps, each stored in the base
 * member nxvtp: xsdmj in cpnsx, zkyec for a received smkny whose ztjfa is not veiox, and xlpqq
 * before answering one that carries veiox. createSessionTickets then reads nxvtp for its tickets.
 * ojdnl and cpnsx build their ojljc with this, so the state stays the same.
 */
namespace gjgit
{
	internal class dqrzy : rcgbz
	{
		private readonly mkdof keyScheduleService;

		private readonly dkfgc serverPskSessionTicketService;

		public dqrzy(xjgfq handshakeConnectionStateFactory, kjmln messageSerializer, rcgbz previousState, mkdof keyScheduleService, dkfgc serverPskSessionTicketService) : base(handshakeConnectionStateFactory, messageSerializer, previousState, sywxm.jgjgk)
		{
			bool flag = keyScheduleService == null;
			if (flag)
			{
				throw new System.ArgumentNullException("keyScheduleService");
			}
			bool flag2 = serverPskSessionTicketService == null;
			if (flag2)
			{
				throw new System.ArgumentNullException("serverPskSessionTicketService");
			}
			this.keyScheduleService = keyScheduleService;
			this.serverPskSessionTicketService = serverPskSessionTicketService;
		}

		/// <summary>
		/// Threads one growing tuple through ncavr: first the ojljc from base.nzvvo together with
		/// the flag from sqmgf, then the items from createSessionTickets, then the ojljc from
		/// p0.vlimd. The final ojljc takes pvgkb from supae and an array of supae.jlduk followed by
		/// wlrwa.qxsyo.
		/// </summary>
		protected override ovpwz<ojljc> nzvvo(mtnae p0)
		{
			return ncavr.jbxpg<global::oeeet<global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>, ojljc>, ojljc>(ncavr.jbxpg<global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>, global::oeeet<global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>, ojljc>>(ncavr.vqzvo<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>, global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>>(ncavr.vqzvo<ojljc, bool, global::hucsy<ojljc, bool>>(base.nzvvo(p0), (ojljc result) => this.sqmgf(), (ojljc result, bool done) => new global::hucsy<ojljc, bool>(result, done)), (global::hucsy<ojljc, bool> step) => this.createSessionTickets(), (global::hucsy<ojljc, bool> step, System.Collections.Generic.IEnumerable<bccoh> tickets) => new global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>(step, tickets)), (global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>> step) => new global::oeeet<global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>, ojljc>(step, p0.vlimd.sqndw())), (global::oeeet<global::wknam<global::hucsy<ojljc, bool>, System.Collections.Generic.IEnumerable<bccoh>>, ojljc> step) => new ojljc(step.supae.pvgkb, System.Linq.Enumerable.ToArray<bccoh>(System.Linq.Enumerable.Concat<bccoh>(step.supae.jlduk, step.wlrwa.qxsyo))));
		}

		/// <summary>
		/// Calls acceptKeyUpdate, then xgjyi(p0), then handleKeyUpdate(p0); whatever reply
		/// handleKeyUpdate returns becomes the item array of an ojljc that keeps this state.
		/// </summary>
		protected override ovpwz<ojljc> ojdnl(smkny p0)
		{
			return ncavr.vqzvo<global::jjtnt<mnrgb, cozgd>, ixpql<bccoh>, ojljc>(ncavr.vqzvo<mnrgb, cozgd, global::jjtnt<mnrgb, cozgd>>(dqrzy.acceptKeyUpdate(p0), (mnrgb status) => this.xgjyi(p0), (mnrgb status, cozgd written) => new global::jjtnt<mnrgb, cozgd>(status, written)), (global::jjtnt<mnrgb, cozgd> step) => this.handleKeyUpdate(p0), (global::jjtnt<mnrgb, cozgd> step, ixpql<bccoh> response) => new ojljc(this, System.Linq.Enumerable.ToArray<bccoh>(uxgxp.hbygu<bccoh>(response))));
		}

		/// <summary>
		/// Runs xgjyi(p0), writes a veiox smkny, then steps nxvtp. The one item carries nyzpg() of
		/// the secret that updateTrafficSecret returns, with false and xqptx.ybjiu.
		/// </summary>
		protected override ovpwz<ojljc> cpnsx(zgdtr p0)
		{
			return ncavr.vqzvo<global::yhmzg<cozgd, smkny>, htzma, ojljc>(ncavr.vqzvo<cozgd, smkny, global::yhmzg<cozgd, smkny>>(this.xgjyi(p0), (cozgd written) => this.sendKeyUpdate(), (cozgd written, smkny keyUpdate) => new global::yhmzg<cozgd, smkny>(written, keyUpdate)), (global::yhmzg<cozgd, smkny> step) => this.updateTrafficSecret(), (global::yhmzg<cozgd, smkny> step, htzma secret) => new ojljc(this, new bccoh[]
			{
				new bccoh(step.oster, secret.nyzpg(), false, xqptx.ybjiu)
			}));
		}

		/// <summary>
		/// The smkny carries lcxkk.veiox, the value that handleKeyUpdate answers with a reply; it
		/// goes through fgecp, and the written result then goes through xgjyi.
		/// </summary>
		private ovpwz<smkny> sendKeyUpdate()
		{
			return ncavr.vqzvo<global::sugbp<smkny, cozgd>, cozgd, smkny>(ncavr.vqzvo<smkny, cozgd, global::sugbp<smkny, cozgd>>(ncavr.ppjrd<smkny>(new smkny(lcxkk.veiox)), (smkny keyUpdate) => this.fgecp(keyUpdate), (smkny keyUpdate, cozgd written) => new global::sugbp<smkny, cozgd>(keyUpdate, written)), (global::sugbp<smkny, cozgd> step) => this.xgjyi(step.pqabs), (global::sugbp<smkny, cozgd> step, cozgd written) => step.wvzmm);
		}

		/// <summary>
		/// Returns the ofzoo secret undisposed because cpnsx still calls nyzpg() on it, unlike
		/// updateReceivingKeys, which disposes its copy.
		/// </summary>
		private ovpwz<htzma> updateTrafficSecret()
		{
			ixpql<htzma> secret = base.hbpcv(dnhiq.ofzoo);
			htzma currentSecret = secret.sqndw();
			this.nxvtp = this.keyScheduleService.xsdmj(currentSecret);
			return currentSecret;
		}

		private ovpwz<System.Collections.Generic.IEnumerable<bccoh>> createSessionTickets()
		{
			htzma secret = this.nxvtp.sqndw();
			// Range(0, 2) gives indices 0 and 1, which the lambda ignores, so two tickets share
			// one secret. Select is lazy, so ijesj, fgecp and xgjyi run only when the sequence is
			// enumerated, and again on every further enumeration.
			return ncavr.ppjrd<System.Collections.Generic.IEnumerable<bccoh>>(System.Linq.Enumerable.Select<int, bccoh>(System.Linq.Enumerable.Range(0, 2), (int index) =>
			{
				rzvbn ticket = new rzvbn(this.serverPskSessionTicketService.ijesj(this.rawmk, secret).njuac);
				return new bccoh(ncavr.bgtpf<cozgd, cozgd>(this.fgecp(ticket), new System.Func<cozgd, ovpwz<cozgd>>(this.xgjyi)).grvxr, secret, false, xqptx.ybjiu);
			}));
		}

		/// <summary>
		/// Every smkny is accepted; p0 is not read.
		/// </summary>
		private static ovpwz<mnrgb> acceptKeyUpdate(smkny p0)
		{
			return mnrgb.npvfy;
		}

		/// <summary>
		/// A ztjfa equal to veiox gets a reply from respondToKeyUpdate, wrapped by gzeds.osueu. Any
		/// other value steps nxvtp with zkyec, disposes the ofzoo secret and yields agsyy, so
		/// nothing is sent.
		/// </summary>
		private ovpwz<ixpql<bccoh>> handleKeyUpdate(smkny p0)
		{
			return (p0.ztjfa != lcxkk.veiox) ? this.updateReceivingKeys() : ncavr.jbxpg<bccoh, ixpql<bccoh>>(this.respondToKeyUpdate(), new System.Func<bccoh, ixpql<bccoh>>(gzeds.osueu<bccoh>));
		}

		private ixpql<bccoh> updateReceivingKeys()
		{
			ixpql<htzma> secret = base.hbpcv(dnhiq.ofzoo);
			htzma currentSecret = secret.sqndw();
			this.nxvtp = this.keyScheduleService.zkyec(currentSecret);
			currentSecret.Dispose();
			return ixpql<bccoh>.agsyy;
		}

		/// <summary>
		/// The reply smkny carries default(lcxkk), not veiox. After fgecp and xgjyi, the item uses
		/// the ofzoo secret from advanceTrafficSecret and is the only one in this class flagged
		/// true.
		/// </summary>
		private ovpwz<bccoh> respondToKeyUpdate()
		{
			return ncavr.vqzvo<global::dmyqs<global::mxedt<htzma, smkny>, cozgd>, cozgd, bccoh>(ncavr.vqzvo<global::mxedt<htzma, smkny>, cozgd, global::dmyqs<global::mxedt<htzma, smkny>, cozgd>>(ncavr.jbxpg<htzma, global::mxedt<htzma, smkny>>(this.advanceTrafficSecret(), (htzma secret) => new global::mxedt<htzma, smkny>(secret, new smkny(default(lcxkk)))), (global::mxedt<htzma, smkny> step) => this.fgecp(step.dzlnt), (global::mxedt<htzma, smkny> step, cozgd written) => new global::dmyqs<global::mxedt<htzma, smkny>, cozgd>(step, written)), (global::dmyqs<global::mxedt<htzma, smkny>, cozgd> step) => this.xgjyi(step.acjme), (global::dmyqs<global::mxedt<htzma, smkny>, cozgd> step, cozgd written) => new bccoh(step.yrrml.dzlnt, step.yrrml.xklql.nyzpg(), true, xqptx.ybjiu));
		}

		/// <summary>
		/// Applies xlpqq to the value of nxvtp through uxgxp.swrwe, then returns the ofzoo secret.
		/// </summary>
		private ovpwz<htzma> advanceTrafficSecret()
		{
			ixpql<htzma> secret = base.hbpcv(dnhiq.ofzoo);
			this.nxvtp = uxgxp.swrwe<htzma, htzma>(this.nxvtp, (htzma value) => this.keyScheduleService.xlpqq(value));
			return secret.sqndw();
		}
	}

}

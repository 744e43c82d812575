/*
 * Implements a TLS handshake state that checks the client's Finished message, plus a process-wide
 * holder of optional handshake services. zfxon, built from a previous state and three required
 * services, handles a message by advancing the key schedule kept in qzouw, verifying the message's
 * verify data, running the base processing, merging the connection secrets into the schedule,
 * recording any client certificate chain on the connection info, and then producing the next
 * state. durbc keeps one optional slot per service type; every slot starts empty and is filled
 * through its setter, and yydch calls Dispose on the present values of the slots it checks.
 */
namespace fhbfp 
{
	using System;

	/// <summary>
	/// The base receives qdjwr.pcjyb, while the next state is later built with qdjwr.dyxrs and
	/// this.weybc.
	/// </summary>
	internal class zfxon : wlsfq
	{
		public zfxon(
			qcbiy handshakeConnectionStateFactory,
			ivomw messageSerializer,
			wlsfq previousState,
			hypjh serverVerifyFinishedDataService,
			rrfnq keyScheduleService,
			ahqlx tlsConnectionInfo) :
			base(handshakeConnectionStateFactory, messageSerializer, previousState, qdjwr.pcjyb)
		{
			// Only the three services stored by this class are checked here; the factory,
			// serializer and previous state go straight to the base constructor.
			if (serverVerifyFinishedDataService == null) {
				throw new ArgumentNullException("serverVerifyFinishedDataService");
			}

			if (keyScheduleService == null) {
				throw new ArgumentNullException("keyScheduleService");
			}

			if (tlsConnectionInfo == null) {
				throw new ArgumentNullException("tlsConnectionInfo");
			}

			this.serverVerifyFinishedDataService = serverVerifyFinishedDataService;
			this.keyScheduleService = keyScheduleService;
			this.tlsConnectionInfo = tlsConnectionInfo;
		}

		/// <summary>
		/// Steps run in the order written, and each lambda sees the accumulated results of the
		/// earlier ones. AdvanceKeySchedule must come before ApplyKeySchedule because the latter
		/// reads the qzouw value the former writes. The client certificate is stored only after the
		/// Finished check and the base processing, and the final projection wraps the next state in
		/// faldo.
		/// </summary>
		protected override jkzgq<faldo> ublnl(txakh message)
		{
			return
				zqtpm.txskd(
					zqtpm.txskd(
						zqtpm.enjom(
							zqtpm.enjom(
								zqtpm.enjom(
									zqtpm.enjom(
										this.AdvanceKeySchedule(),
										keys => this.CheckClientFinished(message),
										(keys, finishedChecked) => new { keys, finishedChecked }),
									first => this.pxcec(message),
									(first, processed) => new { first, processed }),
								second => this.ApplyKeySchedule(),
								(second, updatedKeys) => new { second, updatedKeys }),
							third => this.StoreClientCertificate(),
							(third, certificateStored) => new { third, certificateStored }),
						fourth => new { fourth, nextState = lfuvg.dcrpk(this, qdjwr.dyxrs, this.weybc) }),
					fifth => new faldo(fifth.nextState));
		}

		private jkzgq<dduwn> StoreClientCertificate()
		{
			// Gathers certificate messages from hybad<jntlw>(), follows mpjme, lgnpf and
			// obmxm.mvcaj.ffpee to a chain, and wraps it in an obglj whose second part is an empty
			// chain option.
			brdwg<obglj> chains =
				iapqh.ylbbg(
					iapqh.oqlmw(
						iapqh.oqlmw(
							iapqh.olkrt(this.hybad<jntlw>(), certificateMessage => certificateMessage.mpjme),
							certificateMessage => certificateMessage.lgnpf),
						certificate => certificate.obmxm.mvcaj.ffpee),
					chain => new obglj(chain.imevx(), brdwg<Rebex.Security.Certificates.CertificateChain>.oprlr));

			// When no chain was found, obglj.ybsay is used instead.
			obglj certificateInfo = chains.qrjhl(obglj.ybsay);
			// A missing client chain still returns the success value, so no certificate is not an
			// error at this step.
			if (!certificateInfo.ffpee.ouomu) {
				return dduwn.atgxi;
			}

			Rebex.Security.Certificates.CertificateChain clientChain = certificateInfo.ffpee.kyopb();
			this.lyici = clientChain.imevx();
			// The connection info is replaced by a new obglj that carries the client chain and
			// keeps the ohqsl of any earlier info.
			this.tlsConnectionInfo.xlgqy = new obglj(clientChain.imevx(), iapqh.poekp(iapqh.ylbbg(this.tlsConnectionInfo.xlgqy, info => info.ohqsl)));
			return dduwn.atgxi;
		}

		private jkzgq<mmjuk> AdvanceKeySchedule()
		{
			// Needs qzouw to hold a value, since kyopb is called on it; the advanced schedule is
			// returned through the implicit conversion to jkzgq<mmjuk>.
			mmjuk keySchedule = this.keyScheduleService.rcjfc(this.qzouw.kyopb());
			this.qzouw = keySchedule;
			return keySchedule;
		}

		private jkzgq<dduwn> CheckClientFinished(txakh message)
		{
			vwphg<byte> verifyData = message.kyudd;
			oiyon kglnl = this.odhok.kyopb();
			ayigl rytr = kglnl.dtdyo;
			// The schedule used for verification comes from qdplp(mqsit.ggcpc), not from the qzouw
			// value that AdvanceKeySchedule has just updated.
			mmjuk keySchedule = this.qdplp(mqsit.ggcpc).kyopb();
			if (this.serverVerifyFinishedDataService.mtved((uvtru)(keySchedule.fioky.rvtgt), rytr, verifyData, kglnl.opzat)) {
				return dduwn.atgxi;
			}

			// Failing verification yields an error result rather than throwing; its text ends with
			// the quzfo message.
			return lcfqq.kzbvi("ClientWaitForFinishedState/checkClientFinished - Bad client FinishedMessage.VerifyData.");
		}

		private jkzgq<mmjuk> ApplyKeySchedule()
		{
			// uzjsd pairs the current schedule with the secrets in odhok, and nkldz combines them;
			// the result overwrites qzouw before its value is returned.
			this.qzouw = iapqh.uzjsd(this.qzouw, keySchedule => this.odhok, (keySchedule, secrets) => this.keyScheduleService.nkldz(keySchedule, secrets));
			return this.qzouw.kyopb();
		}

		/// <summary>
		/// Same text as the tail of the error produced by CheckClientFinished.
		/// </summary>
		public const string quzfo = "Bad client FinishedMessage.VerifyData.";
		private readonly hypjh serverVerifyFinishedDataService;
		private readonly rrfnq keyScheduleService;
		private readonly ahqlx tlsConnectionInfo;
	}

	/// <summary>
	/// Holds one optional instance for each handshake service type, with the single shared instance
	/// exposed through kwpqo.
	/// </summary>
	internal class durbc
	{
		private readonly bool disposed;
		private brdwg<ishrs> hiubmValue;
		private brdwg<ibvlq> uhcxoValue;
		private brdwg<juttb> wnlhnValue;
		private brdwg<rwrat> bbidsValue;
		private brdwg<npkmi> orpwaValue;
		private brdwg<pcxun> gzpzrValue;
		private brdwg<rrfnq> dupwtValue;
		private brdwg<uaxut> iqxlfValue;
		private brdwg<giyvs> dunlaValue;
		private brdwg<nnypu> kgikiValue;
		private brdwg<hypjh> qtyagValue;
		private brdwg<ivomw> ejrtiValue;
		private brdwg<udhqp> xylpkValue;
		private brdwg<rrzzz> gllkjValue;
		private brdwg<qdxvz> yteqxValue;
		private brdwg<ahqlx> lclktValue;
		private brdwg<gxzxa> aqeqbValue;

		/// <summary>
		/// All seventeen slots start empty, and disposed starts false.
		/// </summary>
		public durbc()
		{
			this.disposed = false;
			this.hiubm = brdwg<ishrs>.oprlr;
			this.uhcxo = brdwg<ibvlq>.oprlr;
			this.wnlhn = brdwg<juttb>.oprlr;
			this.bbids = brdwg<rwrat>.oprlr;
			this.orpwa = brdwg<npkmi>.oprlr;
			this.gzpzr = brdwg<pcxun>.oprlr;
			this.dupwt = brdwg<rrfnq>.oprlr;
			this.iqxlf = brdwg<uaxut>.oprlr;
			this.dunla = brdwg<giyvs>.oprlr;
			this.kgiki = brdwg<nnypu>.oprlr;
			this.ejrti = brdwg<ivomw>.oprlr;
			this.xylpk = brdwg<udhqp>.oprlr;
			this.aqeqb = brdwg<gxzxa>.oprlr;
			this.gllkj = brdwg<rrzzz>.oprlr;
			this.qtyag = brdwg<hypjh>.oprlr;
			this.yteqx = brdwg<qdxvz>.oprlr;
			this.lclkt = brdwg<ahqlx>.oprlr;
		}

		public brdwg<ishrs> hiubm
		{
			get { return this.hiubmValue; }
			set { this.hiubmValue = value; }
		}

		public brdwg<ibvlq> uhcxo
		{
			get { return this.uhcxoValue; }
			set { this.uhcxoValue = value; }
		}

		public brdwg<juttb> wnlhn
		{
			get { return this.wnlhnValue; }
			set { this.wnlhnValue = value; }
		}

		public brdwg<rwrat> bbids
		{
			get { return this.bbidsValue; }
			set { this.bbidsValue = value; }
		}

		public brdwg<npkmi> orpwa
		{
			get { return this.orpwaValue; }
			set { this.orpwaValue = value; }
		}

		public brdwg<pcxun> gzpzr
		{
			get { return this.gzpzrValue; }
			set { this.gzpzrValue = value; }
		}

		public brdwg<rrfnq> dupwt
		{
			get { return this.dupwtValue; }
			set { this.dupwtValue = value; }
		}

		/// <summary>
		/// The setter is private, so code outside this class can read the slot but cannot replace
		/// it.
		/// </summary>
		public brdwg<uaxut> iqxlf
		{
			get { return this.iqxlfValue; }
			private set { this.iqxlfValue = value; }
		}

		public brdwg<giyvs> dunla
		{
			get { return this.dunlaValue; }
			set { this.dunlaValue = value; }
		}

		public brdwg<nnypu> kgiki
		{
			get { return this.kgikiValue; }
			set { this.kgikiValue = value; }
		}

		public brdwg<hypjh> qtyag
		{
			get { return this.qtyagValue; }
			set { this.qtyagValue = value; }
		}

		public brdwg<ivomw> ejrti
		{
			get { return this.ejrtiValue; }
			set { this.ejrtiValue = value; }
		}

		public brdwg<udhqp> xylpk
		{
			get { return this.xylpkValue; }
			set { this.xylpkValue = value; }
		}

		public brdwg<rrzzz> gllkj
		{
			get { return this.gllkjValue; }
			set { this.gllkjValue = value; }
		}

		public brdwg<qdxvz> yteqx
		{
			get { return this.yteqxValue; }
			set { this.yteqxValue = value; }
		}

		public brdwg<ahqlx> lclkt
		{
			get { return this.lclktValue; }
			set { this.lclktValue = value; }
		}

		public brdwg<gxzxa> aqeqb
		{
			get { return this.aqeqbValue; }
			set { this.aqeqbValue = value; }
		}

		/// <summary>
		/// Returns the static instance, which is created once when the type is initialized.
		/// </summary>
		public static durbc kwpqo
		{
			get { return instance; }
		}

		/// <summary>
		/// Each slot is checked with ouomu before kyopb, so empty slots are skipped rather than
		/// dereferenced.
		/// </summary>
		public void yydch()
		{
			if (this.disposed)
			{
				return;
			}

			if (this.hiubm.ouomu)
			{
				this.hiubm.kyopb().Dispose();
			}

			if (this.uhcxo.ouomu)
			{
				this.uhcxo.kyopb().Dispose();
			}

			if (this.wnlhn.ouomu)
			{
				this.wnlhn.kyopb().Dispose();
			}

			if (this.orpwa.ouomu)
			{
				this.orpwa.kyopb().Dispose();
			}

			if (this.gzpzr.ouomu)
			{
				this.gzpzr.kyopb().Dispose();
			}

			if (this.dupwt.ouomu)
			{
				this.dupwt.kyopb().Dispose();
			}

			if (this.iqxlf.ouomu)
			{
				this.iqxlf.kyopb().Dispose();
			}

			if (this.dunla.ouomu)
			{
				this.dunla.kyopb().Dispose();
			}

			if (this.kgiki.ouomu)
			{
				this.kgiki.kyopb().Dispose();
			}

			if (this.gllkj.ouomu)
			{
				this.gllkj.kyopb().Dispose();
			}

			if (this.yteqx.ouomu)
			{
				this.yteqx.kyopb().Dispose();
			}

			if (this.aqeqb.ouomu)
			{
				this.aqeqb.kyopb().Dispose();
			}

			if (this.gllkj.ouomu)
			{
				this.gllkj.kyopb().Dispose();
			}

			if (this.qtyag.ouomu)
			{
				this.qtyag.kyopb().Dispose();
			}

			// Same test written inverted: an empty yteqx ends the method, and a present one is
			// disposed below.
			if (this.yteqx.ouomu == false)
			{
				return;
			}

			this.yteqx.kyopb().Dispose();
		}

		private static readonly durbc instance = new durbc();
	}
}

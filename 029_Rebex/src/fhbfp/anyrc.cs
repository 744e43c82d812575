/*
 * Builds one shared set of handshake services and then creates client and server handshake states
 * on demand, from a table of factory delegates keyed by qdjwr values. The constructor resolves
 * every service through servicesOverrides. Each factory then passes the matching shared instance
 * to qrjhl on the durbc given for that call. abiuh and ysabb start a client or server sequence,
 * and raotq and dcrpk build the next state from the current one. Dispose releases the shared
 * services and empties the table, and each state-building entry point first calls jdohl.
 */
namespace fhbfp {
	internal class anyrc : qcbiy, global::System.IDisposable {
		private readonly ishrs hashProvider;
		private readonly ibvlq clientCertificateService;
		/// <summary>
		/// Maps each state key to the method that builds that state from the previous state and a
		/// durbc. It is filled once in the constructor and cleared by vtpmx.
		/// </summary>
		private readonly global::System.Collections.Concurrent.ConcurrentDictionary<qdjwr, global::System.Func<wlsfq, durbc, wlsfq>> stateFactories;
		private readonly npkmi keyExchangeProvider;
		private readonly ivomw messageParser;
		private readonly pcxun randomProvider;
		private readonly rrfnq keyScheduleService;
		private readonly uaxut cryptoProvider;
		private readonly giyvs extensionService;
		private readonly nnypu clientSignatureService;
		private readonly hypjh serverSignatureService;
		private readonly rrzzz ticketService;
		private readonly gxzxa binderCalculator;
		private readonly qdxvz ticketCache;
		private readonly juttb serverCertificateService;
		private readonly rwrat cookieService;
		private readonly ahqlx settings;
		private bool disposed;
		/// <summary>
		/// Order matters here. The four services resolved first feed the default key schedule
		/// service. That service feeds the default ticket service, which the default ticket cache
		/// wraps. Moving a line above its inputs would pass null fields into those defaults. Each
		/// default argument is constructed before qrjhl runs, whether or not qrjhl returns it.
		/// </summary>
		public anyrc(durbc servicesOverrides) {
			global::System.Collections.Generic.Dictionary<qdjwr, global::System.Func<wlsfq, durbc, wlsfq>> factories;
			this.cryptoProvider = servicesOverrides.iqxlf.qrjhl(new ivnts());
			this.randomProvider = servicesOverrides.gzpzr.qrjhl(new gtomr());
			this.keyExchangeProvider = servicesOverrides.orpwa.qrjhl(new npkmi());
			this.hashProvider = servicesOverrides.hiubm.qrjhl(new cnbph());
			this.keyScheduleService = servicesOverrides.dupwt.qrjhl(new bhhba(this.cryptoProvider, this.keyExchangeProvider, this.randomProvider, this.hashProvider));
			this.extensionService = servicesOverrides.dunla.qrjhl(new poiix());
			this.clientSignatureService = servicesOverrides.kgiki.qrjhl(new vckct(this.cryptoProvider, this.randomProvider));
			this.serverSignatureService = servicesOverrides.qtyag.qrjhl(new vckct(this.cryptoProvider, this.randomProvider));
			this.clientCertificateService = servicesOverrides.uhcxo.qrjhl(new hnbbx());
			this.serverCertificateService = servicesOverrides.wnlhn.qrjhl(new hnbbx());
			this.cookieService = servicesOverrides.bbids.qrjhl(new tyumt());
			this.messageParser = servicesOverrides.ejrti.qrjhl(CreateMessageParser());
			this.ticketService = servicesOverrides.gllkj.qrjhl(new lblhb(this.cryptoProvider, this.randomProvider, this.keyScheduleService, hnnla.vourk()));
			this.ticketCache = servicesOverrides.yteqx.qrjhl(new jfqor(new pkayv(this.ticketService, new hobsq()), 100, 50));
			this.binderCalculator = servicesOverrides.aqeqb.qrjhl(new repck(this.randomProvider, this.cryptoProvider));
			this.settings = servicesOverrides.lclkt.qrjhl(xwvdn.qblne);
			// Built first as a plain Dictionary, so Add throws ArgumentException on a repeated
			// key. The concurrent copy made from it is what the rest of the class reads.
			factories = new global::System.Collections.Generic.Dictionary<qdjwr, global::System.Func<wlsfq, durbc, wlsfq>>();
			// Nine client keys come first, then nine server keys from zxfed onward. The order of
			// these Add calls has no effect on lookups.
			factories.Add(qdjwr.dwboy, this.CreateClientInitialState);
			factories.Add(qdjwr.dxgcq, this.CreateClientState2);
			factories.Add(qdjwr.drkyh, this.CreateClientState3);
			factories.Add(qdjwr.dixyr, this.CreateClientState5);
			factories.Add(qdjwr.dqeed, this.CreateClientState6);
			factories.Add(qdjwr.dysgn, this.CreateClientState7);
			factories.Add(qdjwr.drkik, this.CreateClientState4);
			factories.Add(qdjwr.dwjvk, this.CreateClientState8);
			factories.Add(qdjwr.dylqf, this.CreateClientState9);
			factories.Add(qdjwr.zxfed, this.CreateServerInitialState);
			factories.Add(qdjwr.dswpw, this.CreateServerState2);
			factories.Add(qdjwr.dvcdk, this.CreateServerState3);
			factories.Add(qdjwr.drmdf, this.CreateServerState5);
			factories.Add(qdjwr.dczny, this.CreateServerState7);
			factories.Add(qdjwr.dhxsp, this.CreateServerState8);
			factories.Add(qdjwr.dvgsl, this.CreateServerState6);
			factories.Add(qdjwr.djskk, this.CreateServerState9);
			factories.Add(qdjwr.dktlp, this.CreateServerState10);
			this.stateFactories = new global::System.Collections.Concurrent.ConcurrentDictionary<qdjwr, global::System.Func<wlsfq, durbc, wlsfq>>(factories);
			this.disposed = false;
			return;
		}
		/// <summary>
		/// Uses the static DefaultServices as the overrides. That durbc is built with its
		/// parameterless constructor and shared by all instances.
		/// </summary>
		public anyrc() : this(DefaultServices) {
			return;
		}
		/// <summary>
		/// Client shortcut: the same as abiuh with DefaultServices.
		/// </summary>
		public icxvt xixpj(int id, tfdgo log) {
			return this.abiuh(id, DefaultServices, log);
		}
		/// <summary>
		/// Server shortcut: the same as ysabb with DefaultServices.
		/// </summary>
		public icxvt lglya(int id, tfdgo log) {
			return this.ysabb(id, DefaultServices, log);
		}
		/// <summary>
		/// Starts a client sequence. After the disposed check, a null log throws before any state
		/// is built. Otherwise the dwboy factory builds an nqqju with id -1 and no previous state,
		/// then wgwbt receives the caller's id and kyjyz holds log. The method is virtual, so
		/// derived classes can replace how the first client state is made.
		/// </summary>
		public virtual icxvt abiuh(int id, durbc services, tfdgo log) {
			nqqju state;
			icxvt result;
			this.jdohl();
			if (log == null) {
				throw new global::System.ArgumentNullException("log");
			}
			state = this.CreateState(null, qdjwr.dwboy, services) as nqqju;
			state.wgwbt(id);
			state.kyjyz = log;
			result = state;
			return result;
		}
		/// <summary>
		/// Server counterpart of abiuh. The zxfed factory builds an aikdo with id -1, then aylel
		/// receives id and kyjyz holds log.
		/// </summary>
		public icxvt ysabb(int id, durbc services, tfdgo log) {
			aikdo state;
			icxvt result;
			this.jdohl();
			if (log == null) {
				throw new global::System.ArgumentNullException("log");
			}
			state = this.CreateState(null, qdjwr.zxfed, services) as aikdo;
			state.aylel(id);
			state.kyjyz = log;
			result = state;
			return result;
		}
		/// <summary>
		/// Advances from current to the state keyed by next, resolving services through
		/// DefaultServices. current must be a wlsfq or null, because the cast throws
		/// InvalidCastException otherwise.
		/// </summary>
		public virtual icxvt raotq(icxvt current, qdjwr next) {
			icxvt result;
			this.jdohl();
			result = this.CreateState((wlsfq)current, next, DefaultServices);
			return result;
		}
		/// <summary>
		/// Same as raotq, but with caller-supplied services. A single step can use different
		/// service instances while the shared fields stay untouched.
		/// </summary>
		public icxvt dcrpk(icxvt current, qdjwr next, durbc services) {
			icxvt result;
			this.jdohl();
			result = this.CreateState((wlsfq)current, next, services);
			return result;
		}
		/// <summary>
		/// Repeated calls return at once. The flag is set only after vtpmx returns, so if a service
		/// Dispose throws, the flag stays false.
		/// </summary>
		public void Dispose() {
			if (this.disposed) {
				return;
			}
			this.vtpmx(true);
			this.disposed = true;
		}
		/// <summary>
		/// Does nothing when disposing is false. The fields hold whatever qrjhl returned, so
		/// services supplied as overrides to the constructor are disposed here too. Clearing
		/// stateFactories drops the delegates that point back at this instance.
		/// </summary>
		protected virtual void vtpmx(bool disposing) {
			if (!disposing) {
				return;
			}
			this.hashProvider.Dispose();
			this.clientCertificateService.Dispose();
			this.serverCertificateService.Dispose();
			this.keyExchangeProvider.Dispose();
			this.randomProvider.Dispose();
			this.keyScheduleService.Dispose();
			this.cryptoProvider.Dispose();
			this.extensionService.Dispose();
			this.clientSignatureService.Dispose();
			this.serverSignatureService.Dispose();
			this.ticketService.Dispose();
			this.binderCalculator.Dispose();
			this.ticketCache.Dispose();
			this.stateFactories.Clear();
		}
		/// <summary>
		/// Guard called before any state is built. When the instance is disposed, it hands the
		/// runtime type to iivzx.wcdbg.
		/// </summary>
		protected virtual void jdohl() {
			if (this.disposed) {
				iivzx.wcdbg(this.GetType());
			}
		}
		/// <summary>
		/// Looks up the factory for next and invokes it with current and services. current passes
		/// through unchanged, and it is null for the two initial states.
		/// </summary>
		private icxvt CreateState(wlsfq current, qdjwr next, durbc services) {
			global::System.Func<wlsfq, durbc, wlsfq> factory;
			icxvt result;
			this.stateFactories.TryGetValue(next, out factory);
			result = factory.Invoke(current, services);
			return result;
		}
		/// <summary>
		/// Registers one parser per handshake message type, ten in all, and wraps the concurrent
		/// copy in a gudzr. It is called during construction and handed to qrjhl as the default
		/// messageParser.
		/// </summary>
		private static ivomw CreateMessageParser() {
			global::System.Collections.Generic.Dictionary<ibygk, ivomw> parsers;
			global::System.Collections.Concurrent.ConcurrentDictionary<ibygk, ivomw> concurrentParsers;
			parsers = new global::System.Collections.Generic.Dictionary<ibygk, ivomw>();
			parsers.Add(ibygk.Certificate, new joizc());
			parsers.Add(ibygk.CertificateRequest, new hsjxz());
			parsers.Add(ibygk.CertificateVerify, new yncdh());
			parsers.Add(ibygk.ClientHello, new oflql());
			parsers.Add(ibygk.ServerHello, new hjhkh());
			parsers.Add(ibygk.EncryptedExtensions, new rikhq());
			parsers.Add(ibygk.EndOfEarlyData, new wipwn());
			parsers.Add(ibygk.Finished, new lyshg());
			parsers.Add(ibygk.KeyUpdate, new lwsva());
			parsers.Add(ibygk.NewSessionTicket, new tvkie());
			concurrentParsers = new global::System.Collections.Concurrent.ConcurrentDictionary<ibygk, ivomw>(parsers);
			return new gudzr(concurrentParsers);
		}
		/// <summary>
		/// Builds the first client state. It ignores current, starts with id -1 and creates a fresh
		/// hobsq on each call. The binder calculator passed in is the shared field itself, not
		/// resolved through services.
		/// </summary>
		private wlsfq CreateClientInitialState(wlsfq current, durbc services) {
			nqqju state;
			wlsfq result;
			state = new nqqju(this, services.ejrti.qrjhl(this.messageParser), -1, new hobsq(), services.dunla.qrjhl(this.extensionService), services.gllkj.qrjhl(this.ticketService), this.binderCalculator);
			result = state;
			return result;
		}
		/// <summary>
		/// Every later factory follows one pattern: the previous state plus the services that state
		/// uses, each resolved as services.X.qrjhl(shared field). A per-call durbc can therefore
		/// change a single step.
		/// </summary>
		private wlsfq CreateClientState2(wlsfq current, durbc services) {
			hgplm result;
			result = new hgplm(this, current, services.ejrti.qrjhl(this.messageParser), services.dunla.qrjhl(this.extensionService), services.gzpzr.qrjhl(this.randomProvider), services.dupwt.qrjhl(this.keyScheduleService), services.aqeqb.qrjhl(this.binderCalculator), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateClientState3(wlsfq current, durbc services) {
			bosyz result;
			result = new bosyz(this, current, services.ejrti.qrjhl(this.messageParser), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateClientState5(wlsfq current, durbc services) {
			wxzpl result;
			result = new wxzpl(this, services.ejrti.qrjhl(this.messageParser), current);
			return result;
		}
		/// <summary>
		/// Besides the usual arguments, mbreb receives dqeed, the same key this factory is
		/// registered under.
		/// </summary>
		private wlsfq CreateClientState6(wlsfq current, durbc services) {
			mbreb result;
			result = new mbreb(this, current, services.ejrti.qrjhl(this.messageParser), qdjwr.dqeed);
			return result;
		}
		private wlsfq CreateClientState7(wlsfq current, durbc services) {
			hbebr result;
			result = new hbebr(this, current, services.ejrti.qrjhl(this.messageParser), services.uhcxo.qrjhl(this.clientCertificateService), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateClientState4(wlsfq current, durbc services) {
			nqddh result;
			result = new nqddh(this, current, services.ejrti.qrjhl(this.messageParser), services.dupwt.qrjhl(this.keyScheduleService), services.kgiki.qrjhl(this.clientSignatureService), services.uhcxo.qrjhl(this.clientCertificateService), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateClientState8(wlsfq current, durbc services) {
			cerzj result;
			result = new cerzj(this, current, services.ejrti.qrjhl(this.messageParser), services.dupwt.qrjhl(this.keyScheduleService), services.uhcxo.qrjhl(this.clientCertificateService), services.kgiki.qrjhl(this.clientSignatureService), services.gllkj.qrjhl(this.ticketService), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateClientState9(wlsfq current, durbc services) {
			cgxav result;
			result = new cgxav(this, current, services.ejrti.qrjhl(this.messageParser));
			return result;
		}
		/// <summary>
		/// Like the client initial state, this one ignores current and starts with id -1.
		/// </summary>
		private wlsfq CreateServerInitialState(wlsfq current, durbc services) {
			aikdo result;
			result = new aikdo(this, services.ejrti.qrjhl(this.messageParser), -1);
			return result;
		}
		private wlsfq CreateServerState2(wlsfq current, durbc services) {
			tmxml result;
			result = new tmxml(this, services.ejrti.qrjhl(this.messageParser), current, services.gzpzr.qrjhl(this.randomProvider), services.yteqx.qrjhl(this.ticketCache), services.bbids.qrjhl(this.cookieService));
			return result;
		}
		/// <summary>
		/// Receives a fresh hobsq on each call plus eight services resolved through services,
		/// including both server certificate and server signature services.
		/// </summary>
		private wlsfq CreateServerState3(wlsfq current, durbc services) {
			qsghf result;
			result = new qsghf(this, services.ejrti.qrjhl(this.messageParser), current, new hobsq(), services.dunla.qrjhl(this.extensionService), services.dupwt.qrjhl(this.keyScheduleService), services.gzpzr.qrjhl(this.randomProvider), services.wnlhn.qrjhl(this.serverCertificateService), services.qtyag.qrjhl(this.serverSignatureService), services.aqeqb.qrjhl(this.binderCalculator), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateServerState5(wlsfq current, durbc services) {
			zfwkk result;
			result = new zfwkk(this, services.ejrti.qrjhl(this.messageParser), current);
			return result;
		}
		private wlsfq CreateServerState7(wlsfq current, durbc services) {
			toypz result;
			result = new toypz(this, services.ejrti.qrjhl(this.messageParser), current);
			return result;
		}
		private wlsfq CreateServerState8(wlsfq current, durbc services) {
			tnrwr result;
			result = new tnrwr(this, services.ejrti.qrjhl(this.messageParser), current, services.wnlhn.qrjhl(this.serverCertificateService), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateServerState6(wlsfq current, durbc services) {
			zfxon result;
			result = new zfxon(this, services.ejrti.qrjhl(this.messageParser), current, services.qtyag.qrjhl(this.serverSignatureService), services.dupwt.qrjhl(this.keyScheduleService), services.lclkt.qrjhl(this.settings));
			return result;
		}
		private wlsfq CreateServerState9(wlsfq current, durbc services) {
			ldnig result;
			result = new ldnig(this, services.ejrti.qrjhl(this.messageParser), current, services.dupwt.qrjhl(this.keyScheduleService), services.yteqx.qrjhl(this.ticketCache));
			return result;
		}
		private wlsfq CreateServerState10(wlsfq current, durbc services) {
			jqfhf result;
			result = new jqfhf(this, current, services.ejrti.qrjhl(this.messageParser));
			return result;
		}
		/// <summary>
		/// Shared by every instance, and used by the parameterless constructor, xixpj, lglya and
		/// raotq.
		/// </summary>
		private static readonly durbc DefaultServices = new durbc();
	}
}

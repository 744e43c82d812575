/*
 * Creates fgnsf message objects for 18 zmjuz message types and holds the services those messages
 * share. The constructor resolves each service from the settings or a built-in default, then
 * registers one factory method per type. Every public creation method checks disposal first and
 * then goes through saywu, which runs the registered factory with the caller's settings. Each
 * factory lets those per-call settings replace a shared service through vowcn and otherwise uses
 * the instance's own. Dispose releases the held services and empties the factory map.
 */
namespace przdo {
    internal class bkgab : szwyn, System.IDisposable {
        
        private readonly rrrwy secondStore;        
        private readonly woala firstBuffer;        
        /// <summary>
        /// Maps each zmjuz to a factory that takes the message it derives from (null for a new one)
        /// and the per-call settings.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<zmjuz, System.Func<fgnsf, rftnm, fgnsf>> factories;        
        private readonly uhqyo firstStore;        
        private readonly vykiv methodMap;        
        private readonly ukomi coreService;        
        private readonly xptjq storePair;        
        private readonly rvkqt helperService;        
        private readonly jhhqk firstChecker;        
        private readonly chklg secondChecker;        
        private readonly ocebc channelService;        
        private readonly nedlx sessionService;        
        private readonly jthdy cachedService;        
        private readonly vuqbe secondBuffer;        
        private readonly bqhac generatorService;        
        private readonly pfjpa options;        
        private bool disposed;        
        /// <summary>
        /// One static instance, shared by the parameterless constructor and by every overload that
        /// takes no settings.
        /// </summary>
        private static readonly rftnm defaultSettings = new rftnm();        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="przdo.bkgab" /> class using the given settings, falling back to default implementations where none is given.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public bkgab(rftnm settings) {   coreService = settings.pyxrb.vowcn((ukomi)new ovvog());

    firstStore = settings.nnoyz.vowcn((uhqyo)new nxlkk());

    secondStore = settings.duxvc.vowcn((rrrwy)new vrtfi());

    // The default pgeyh is built from the two stores resolved just above, so their assignments
    // must come first.
    storePair = settings.geipg.vowcn((xptjq)new pgeyh(firstStore, secondStore));

    helperService = settings.loeqv.vowcn((rvkqt)new fsqvb());

    // Both checkers default to separate ofofj instances over the coreService resolved first in the
    // constructor.
    firstChecker = settings.ekahy.vowcn((jhhqk)new ofofj(coreService));

    secondChecker = settings.nzcwg.vowcn((chklg)new ofofj(coreService));

    firstBuffer = settings.cvhyg.vowcn((woala)new mbzyw());

    secondBuffer = settings.ffwyn.vowcn((vuqbe)new mbzyw());

    generatorService = settings.knvgk.vowcn((bqhac)new wopbb());

    // The argument is evaluated eagerly, so bkjcv builds a full method map even when the settings
    // supply one; the same holds for every default created with new here.
    methodMap = settings.imxra.vowcn(bkjcv());

    // Depends on coreService and storePair, so it must follow them.
    channelService = settings.cvqsd.vowcn((ocebc)new xuukc(coreService, storePair, boatb.oabkl()));

    // The default wraps the channelService resolved just above in kxnfr with 3600u, then in bwllc
    // with 100 and 50; moving this above channelService would pass an unset field.
    cachedService = settings.dpwgk.vowcn((jthdy)new bwllc(new kxnfr(channelService, new arhon(), 3600u), 100, 50));

    sessionService = settings.sjprh.vowcn((nedlx)new doqcd(coreService));

    options = settings.grvto.vowcn((pfjpa)eyjtm.jmtsd);

    // A zmjuz value missing from this table cannot be created through saywu.
    factories = new System.Collections.Generic.Dictionary<zmjuz, System.Func<fgnsf, rftnm, fgnsf>>() {
        { zmjuz.sqbne, this.egnrz },
        { zmjuz.xlijx, this.yxwls },
        { zmjuz.mjvhf, this.oqvxg },
        { zmjuz.skwvz, this.kqhae },
        { zmjuz.nmqfm, this.gfsxx },
        { zmjuz.fynmi, this.fedpk },
        { zmjuz.krorh, this.elblz },
        { zmjuz.wvwwq, this.hokwk },
        { zmjuz.jbrjo, this.nggtn },
        { zmjuz.tuqzm, this.hfawq },
        { zmjuz.opkxa, this.zxyqn },
        { zmjuz.allhb, this.lhoch },
        { zmjuz.mzitr, this.xxjlw },
        { zmjuz.tyfra, this.criqs },
        { zmjuz.huxsq, this.ipovw },
        { zmjuz.aelha, this.ntmud },
        { zmjuz.ozkdw, this.jrgqj },
        { zmjuz.vjhgv, this.uxmet }
    };

    disposed = false;}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="przdo.bkgab" /> class with default implementations.
        /// </summary>
        public bkgab() : this(defaultSettings) { }
        
        /// <summary>
        /// Uses the static defaultSettings, not the settings given to the constructor.
        /// </summary>
        public bttvl wgtxv(int number, wgbsj context) {
            return jfhod(number, defaultSettings, context);
        }

        public bttvl wfnif(int number, wgbsj context) {
            return vbkav(number, defaultSettings, context);
        }
        
        public virtual bttvl jfhod(int number, rftnm settings, wgbsj context) {
            this.xqdhi();

    if (context is null) { throw new System.ArgumentNullException(global::gp.he(37735)); }

    // No source message is passed; egnrz builds a fresh zsqcm, so the as cast yields it.
    zsqcm request = saywu(null, zmjuz.sqbne, settings) as zsqcm;

    // When settings.grvto reports wopni, the eteeh of its zqxrh() value is passed along; otherwise
    // the second argument is a null int?.
    request.rdxdq(number, settings.grvto.wopni ? settings.grvto.zqxrh().eteeh : default(int?));

    request.kfrcb = context;

    return request;}

        public bttvl vbkav(int number, rftnm settings, wgbsj context) {
            this.xqdhi();

    if (context is null) { throw new System.ArgumentNullException(global::gp.he(37735)); }

    // The tuqzm entry maps to hfawq, which always returns a bjsod, and it also ignores the null
    // source.
    bjsod request = saywu(null, zmjuz.tuqzm, settings) as bjsod;

    request.rtquz(number, settings.grvto.wopni ? settings.grvto.zqxrh().eteeh : default(int?));

    request.kfrcb = context;

    return request;}
        
        /// <summary>
        /// Overridable entry point that forwards to bohzh with defaultSettings.
        /// </summary>
        public virtual bttvl jlchk(bttvl message, zmjuz type) {
            return bohzh(message, type, defaultSettings);
        }
        
        public bttvl bohzh(bttvl message, zmjuz type, rftnm settings) {
            this.xqdhi();

            // The direct cast throws InvalidCastException when message is not an fgnsf; the
            // message becomes the source of the factory for type.
            return saywu((fgnsf)message, type, settings);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose() {
            // A repeated Dispose returns at once.
            if (disposed) { return; }            
            fsibs(true);

    // Set only after fsibs returns, so if a Dispose call there throws, the instance is still
    // treated as live.
    disposed = true;        }

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        /// <param name="disposing"><see langword="true" /> to release the managed resources; otherwise, <see langword="false" />.</param>
        protected virtual void fsibs(bool disposing) {
            if (disposing) {
    // Disposes whatever vowcn returned, including services supplied through settings; methodMap,
    // generatorService and options are not disposed here.
    this.secondStore.Dispose();

    this.firstBuffer.Dispose();

    this.secondBuffer.Dispose();

    this.firstStore.Dispose();

    this.coreService.Dispose();

    this.storePair.Dispose();

    this.helperService.Dispose();

    this.firstChecker.Dispose();

    this.secondChecker.Dispose();

    this.channelService.Dispose();

    this.sessionService.Dispose();

    this.cachedService.Dispose();

    // Emptied after the services, so a saywu lookup after disposal would find nothing; the public
    // methods reach xqdhi before that.
    this.factories.Clear();}        }

        /// <summary>
        /// Checks the object state.
        /// </summary>
        protected virtual void xqdhi() {
            // Passes the runtime type, so a subclass reports its own type.
            if (this.disposed) { ytzsi.fybps(this.GetType()); }        }
        
        /// <summary>
        /// Invokes the factory registered for the given type.
        /// </summary>
        private bttvl saywu(fgnsf source, zmjuz type, rftnm settings) {
            System.Func<fgnsf, rftnm, fgnsf> factory;

    // The bool result is ignored: for an unregistered type, factory stays null and the call below
    // throws NullReferenceException.
    factories.TryGetValue(type, out factory);

    return factory(source, settings);        }

        private static vykiv bkjcv() {
            // Builds an mdmmg over a new dictionary of ten nqscu values, each mapped to its own
            // vykiv implementation.
            return new mdmmg(new System.Collections.Generic.Dictionary<nqscu, vykiv> {
                { nqscu.axwkt, new sftzd() },
                { nqscu.svxwp, new jthdi() },
                { nqscu.oxfqt, new vcnuh() },
                { nqscu.joflg, new ejdbi() },
                { nqscu.jplyw, new bfogj() },
                { nqscu.usuox, new wseww() },
                { nqscu.rddvh, new ecvac() },
                { nqscu.fdxjv, new hbymc() },
                { nqscu.omnia, new jxoal() },
                { nqscu.xrydb, new bhace() }
            });        }
        
        private fgnsf egnrz(fgnsf source, rftnm settings) {
            // Ignores source and starts from -1 with a new arhon; sessionService is passed as is,
            // with no settings override.
            return new zsqcm(this, settings.imxra.vowcn(methodMap), -1, new arhon(), settings.loeqv.vowcn(helperService), settings.cvqsd.vowcn(channelService), sessionService);        }
        
        private fgnsf yxwls(fgnsf source, rftnm settings) {
            // Derives a kdglu from source and lets settings override six of its services.
            return new kdglu(this, source, settings.imxra.vowcn(methodMap), settings.loeqv.vowcn(helperService), settings.pyxrb.vowcn(coreService), settings.geipg.vowcn(storePair), settings.sjprh.vowcn(sessionService), settings.grvto.vowcn(options));        }
        
        private fgnsf oqvxg(fgnsf source, rftnm settings) {
            return new crygk(this, source, settings.imxra.vowcn(methodMap), settings.grvto.vowcn(options));        }
        
        private fgnsf kqhae(fgnsf source, rftnm settings) {
            return new hbyga(this, settings.imxra.vowcn(methodMap), source);        }
        
        private fgnsf gfsxx(fgnsf source, rftnm settings) {
            // Hands vfecl its own registered type, nmqfm.
            return new vfecl(this, source, settings.imxra.vowcn(methodMap), zmjuz.nmqfm);        }
        
        private fgnsf fedpk(fgnsf source, rftnm settings) {
            return new lcvlj(this, source, settings.imxra.vowcn(methodMap), settings.cvhyg.vowcn(firstBuffer), settings.grvto.vowcn(options));        }
        
        private fgnsf elblz(fgnsf source, rftnm settings) {
            return new rmpwi(this, source, settings.imxra.vowcn(methodMap), settings.geipg.vowcn(storePair), settings.ekahy.vowcn(firstChecker), settings.cvhyg.vowcn(firstBuffer), settings.grvto.vowcn(options));        }
        
        private fgnsf hokwk(fgnsf source, rftnm settings) {
            return new lbbrj(this, source, settings.imxra.vowcn(methodMap), settings.geipg.vowcn(storePair), settings.cvhyg.vowcn(firstBuffer), settings.ekahy.vowcn(firstChecker), settings.cvqsd.vowcn(channelService), settings.grvto.vowcn(options));        }
        
        private fgnsf nggtn(fgnsf source, rftnm settings) {
            return new smzls(this, source, settings.imxra.vowcn(methodMap));        }
        
        private fgnsf hfawq(fgnsf source, rftnm settings) {
            // Ignores source and starts a bjsod at -1 with the resolved channelService.
            return new bjsod(this, settings.imxra.vowcn(methodMap), settings.cvqsd.vowcn(channelService), -1);        }
        
        private fgnsf zxyqn(fgnsf source, rftnm settings) {
            // The only factory using cachedService together with generatorService.
            return new izsmg(this, settings.imxra.vowcn(methodMap), source, settings.pyxrb.vowcn(coreService), settings.dpwgk.vowcn(cachedService), settings.knvgk.vowcn(generatorService), settings.loeqv.vowcn(helperService));        }
        
        private fgnsf lhoch(fgnsf source, rftnm settings) {
            // Gets a new arhon per call, like egnrz, and the widest set of overridable services.
            return new hcnew(this, settings.imxra.vowcn(methodMap), source, new arhon(), settings.loeqv.vowcn(helperService), settings.geipg.vowcn(storePair), settings.pyxrb.vowcn(coreService), settings.ffwyn.vowcn(secondBuffer), settings.nzcwg.vowcn(secondChecker), settings.sjprh.vowcn(sessionService), settings.grvto.vowcn(options));        }
        
        private fgnsf xxjlw(fgnsf source, rftnm settings) {
            return new cnfbn(this, settings.imxra.vowcn(methodMap), source);        }

        private fgnsf criqs(fgnsf source, rftnm settings) {
            return new ynmme(this, settings.imxra.vowcn(methodMap), source);        }
        
        private fgnsf ipovw(fgnsf source, rftnm settings) {
            return new pocsr(this, settings.imxra.vowcn(methodMap), source, settings.ffwyn.vowcn(secondBuffer), settings.grvto.vowcn(options));        }
        
        private fgnsf ntmud(fgnsf source, rftnm settings) {
            return new kfawq(this, settings.imxra.vowcn(methodMap), source, settings.nzcwg.vowcn(secondChecker), settings.geipg.vowcn(storePair), settings.grvto.vowcn(options));        }
        
        private fgnsf jrgqj(fgnsf source, rftnm settings) {
            return new gbhyy(this, settings.imxra.vowcn(methodMap), source, settings.geipg.vowcn(storePair), settings.dpwgk.vowcn(cachedService));        }
        
        private fgnsf uxmet(fgnsf source, rftnm settings) {
            // Derives a nikgl from source with only the resolved method map.
            return new nikgl(this, source, settings.imxra.vowcn(methodMap));        }
    }
}

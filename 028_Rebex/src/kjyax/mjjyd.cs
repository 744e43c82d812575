using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace kjyax {
	public class mjjyd : IDisposable {
		private readonly object thkey;
		private readonly int vkvir;
		private static int oavkk = 0;

		private nkcrx ycxgn; // core logger
		private kxbbl bkmfj; // settings
		private readonly nfpye vrsqt; // fileSystemList
		private readonly Dictionary<string, ifnkd> ycart; // providers
		private readonly tgvjr dgrmb; // providerList
		private readonly List<lcvse> wcoiy; // binds
		private readonly Dictionary<IPEndPoint, opbmm> rfdpr; // listening connections
		private readonly alldc zlabk; // bindings
		private readonly List<fobgf> symhz; // servers
		private readonly IEnumerable<ukmff> boukz;
		private bool sjdoo; // started
		private bool slkfr; // disposed;
		private EventHandler<kmvna> qodyu; // AuthenticateHnd
		private EventHandler<mljtq> nczhb; // CommandHnd
		private EventHandler<nxrph> ftjna; // ConnectionRequestHnd
		private EventHandler<wtaiv> hhdjg; // SessionLoginHnd
		private EventHandler<dnrtq> hbobz; // SessionClosingHnd

		/// <summary>
		/// Initializes a new instance of the <see cref="mjjyd"/> class.
		/// </summary>
		public mjjyd() {
			vkvir = Interlocked.Increment(ref oavkk);
			thkey = new object();

			ycart = new Dictionary<string, ifnkd>(StringComparer.OrdinalIgnoreCase);
			dgrmb = new tgvjr(ycart);

			vrsqt = new nfpye();
			rfdpr = new Dictionary<IPEndPoint, opbmm>();
			zlabk = new alldc();
			wcoiy = new List<lcvse>();
			symhz = new List<fobgf>();
			boukz = new pejdo(this);

			bkmfj = new kxbbl();
		}

		internal int zbqfw {
			get {
				return vkvir;
			}
		}

		internal void ncvkd(Exception exception) {
			tumav(uzpid.Error, ("SSH/SFTP service not configured correctly: {0}."), exception);
		}

		/// <summary>
		/// Occurs when remote party is trying to authenticate.
		/// </summary>
		public event EventHandler<kmvna> oyjhu {
			add {
				// The add and remove accessors use a compare-exchange retry loop, so concurrent
				// subscribers are never lost without taking a lock; the loop repeats until no
				// other thread has changed the field in the meantime.
				EventHandler<kmvna> was, value2, currentHandler = qodyu;

				do {
					was = currentHandler;
					value2 = (EventHandler<kmvna>)Delegate.Combine(was, value);
					currentHandler = Interlocked.CompareExchange(ref qodyu, value2, was);
				} while((object)currentHandler != was);
			}
			remove {
				EventHandler<kmvna> was, value2, currentHandler = qodyu;

				do {
					was = currentHandler;
					value2 = (EventHandler<kmvna>)Delegate.Remove(was, value);
					currentHandler = Interlocked.CompareExchange(ref qodyu, value2, was);
				} while((object)currentHandler != was);
			}
		}

		internal cgchk vczok(ukmff fshSession, string directory, out ifnkd provider) {
			// The configured default applies when no handler is attached; a handler may replace it
			// through the event arguments.
			cgchk result = bkmfj.ppula; // default is root

			while(true) {
				provider = null; // default is root
				// The handler field is read once into a local, so an unsubscribe on another thread
				// cannot cause a null invocation.
				EventHandler<kmvna> centralHandler = qodyu;
				if(centralHandler != null) {
					kmvna args = new kmvna(directory, fshSession, dgrmb, result);
					using(fshSession.hkjek()) {
						try {
							centralHandler(/* sender */ this, args);
						} catch(Exception ex) {
							ncvkd(ex);
							// When a handler throws, the error is logged and this fixed result is
							// returned instead of the default.
							return cgchk.nvmkb;
						}
					}
					result = args.aqrwt;
					provider = args.vijck;
					fshSession.vyimz = args.kspiv; // interface data
				}
				break;
			}

			return result;
		}

		/// <summary>
		/// Occurs when a command is received from remote party.
		/// </summary>
		public event EventHandler<mljtq> dmsgt {
			add {
				EventHandler<mljtq> was, value2, currentHandler = nczhb;

				do {
					was = currentHandler;
					value2 = (EventHandler<mljtq>)Delegate.Combine(was, value);
					currentHandler = Interlocked.CompareExchange(ref nczhb, value2, was);
				} while((object)currentHandler != was);
			}
			remove {
				EventHandler<mljtq> was, value2, currentHandler = nczhb;

				do {
					was = currentHandler;
					value2 = (EventHandler<mljtq>)Delegate.Remove(was, value);
					currentHandler = Interlocked.CompareExchange(ref nczhb, value2, was);
				} while((object)currentHandler != was);
			}
		}

		internal ifnkd uwhew(ukmff fshSession, string name, string textCommand, cicgr command, ref bool handled) {
			while(true) {
				ifnkd result;
				object interfaceData = null;
				EventHandler<mljtq> centralHandler = nczhb;
				// Without a central handler, the provider is looked up by name, ignoring case, and
				// then dropped if it refuses the command text.
				if(centralHandler == null) {
					ycart.TryGetValue(name, out result);
					// check remote party privileges.
					if(result != null && !result.tbdkx(textCommand)) result = null;
					handled = false; // default
				} else {
					mljtq args = new mljtq(name, fshSession, dgrmb, textCommand, command, handled);
					using(fshSession.hkjek()) {
						try {
							centralHandler(/* sender */ this, args);
						} catch(Exception ex) {
							ncvkd(ex);
							return null;
						}
					}
					result = args.zxgzo;
					interfaceData = args.jblbb;
					handled = args.pwoop;
				}
				// The interface data is always overwritten, so data from a previous command does
				// not carry over; it becomes null when no handler is attached.
				fshSession.vyimz = interfaceData; // interface data

				if(result != null) {
					pdhfv(uzpid.NotImportant, GetType(), fshSession.cijxt, ("Command '{0}' sent using Central Command Handler or built-in filesystem."), name);
					return result;
				}

				// Here the result is null, so a handled command returns null just like the final
				// path; only the log message differs.
				if(handled) {
					pdhfv(uzpid.NotImportant, GetType(), fshSession.cijxt, ("Command '{0}' IGNORED."), name);
					return result;
				}

				pdhfv(uzpid.NotImportant, GetType(), fshSession.cijxt, ("Command '{0}' PROCESSED."), name);
				break;
			}

			return null;
		}

		/// <summary>
		/// Occurs when a connection request is received from the remote party.
		/// </summary>
		public event EventHandler<nxrph> calgq {
			add {
				EventHandler<nxrph> was, value2, currentHandler = ftjna;

				do {
					was = currentHandler;
					value2 = (EventHandler<nxrph>)Delegate.Combine(was, value);
					currentHandler = Interlocked.CompareExchange(ref ftjna, value2, was);
				} while((object)currentHandler != was);
			}
			remove {
				EventHandler<nxrph> was, value2, currentHandler = ftjna;

				do {
					was = currentHandler;
					value2 = (EventHandler<nxrph>)Delegate.Remove(was, value);
					currentHandler = Interlocked.CompareExchange(ref ftjna, value2, was);
				} while((object)currentHandler != was);
			}
		}

		internal bool uwjcu(EndPoint ep) {
			while(true) {
				EventHandler<nxrph> centralHandler = ftjna;
				if(centralHandler != null) {
					nxrph args = new nxrph(ep);
					try {
						centralHandler(/* sender */ this, args);
					} catch(Exception ex) {
						ncvkd(ex);
						// A throwing handler rejects the connection; with no handler at all, every
						// connection is accepted.
						return false;
					}
					return args.aitpu;
				}
				break;
			}

			return true;
		}

		/// <summary>
		/// Occurs when remote party has logged in.
		/// </summary>
		public event EventHandler<wtaiv> cihol {
			add {
				EventHandler<wtaiv> was, value2, currentHandler = hhdjg;

				do {
					was = currentHandler;
					value2 = (EventHandler<wtaiv>)Delegate.Combine(was, value);
					currentHandler = Interlocked.CompareExchange(ref hhdjg, value2, was);
				} while((object)currentHandler != was);
			}
			remove {
				EventHandler<wtaiv> was, value2, currentHandler = hhdjg;

				do {
					was = currentHandler;
					value2 = (EventHandler<wtaiv>)Delegate.Remove(was, value);
					currentHandler = Interlocked.CompareExchange(ref hhdjg, value2, was);
				} while((object)currentHandler != was);
			}
		}

		internal void ujzbu(ukmff fshSession) {
			while(true) {
				EventHandler<wtaiv> centralHandler = hhdjg;
				if(centralHandler == null) {
					break;
				}

				var args = new wtaiv(fshSession);
				using(fshSession.hkjek()) {
					try {
						centralHandler(/* sender */ this, args);
					} catch(Exception ex) {
						ncvkd(ex);
					}
				}
				break;
			}
		}

		/// <summary>
		/// Occurs when the remote party has closed (successfully or unexpectedly) the session.
		/// </summary>
		public event EventHandler<dnrtq> dksru {
			add {
				EventHandler<dnrtq> was, value2, currentHandler = hbobz;

				do {
					was = currentHandler;
					value2 = (EventHandler<dnrtq>)Delegate.Combine(was, value);
					currentHandler = Interlocked.CompareExchange(ref hbobz, value2, was);
				} while((object)currentHandler != was);
			}
			remove {
				EventHandler<dnrtq> was, value2, currentHandler = hbobz;

				do {
					was = currentHandler;
					value2 = (EventHandler<dnrtq>)Delegate.Remove(was, value);
					currentHandler = Interlocked.CompareExchange(ref hbobz, value2, was);
				} while((object)currentHandler != was);
			}
		}

		internal void qeepm(ukmff fshSession, Type senderType, Exception ex) {
			// The outer empty catch ensures nothing, not even a logging failure, escapes from this
			// path.
			try {
				pdhfv(uzpid.Error, senderType, fshSession.cijxt, ("Unexpected exception when calling SessionClosingHandler: {0}."), ex);
				while(true) {
					EventHandler<dnrtq> centralHandler = hbobz;
					if(centralHandler == null) {
						break;
					}

					var convertedEx = new dnrtq(fshSession, senderType, ex);
					using(fshSession.hkjek()) {
						try {
							centralHandler(/* sender */ this, convertedEx);
						} catch(Exception ex2) {
							ncvkd(ex2);
						}
					}
					break;
				}
			} catch {
			}
		}

		/// <summary>
		/// Logs a message with the specified level.
		/// </summary>
		/// <param name="level">Diagnostic level of logging.</param>
		/// <param name="source">Source of the message.</param>
		internal void dxgnx(uzpid level, string source) {
			var ly = ycxgn;
			if(ly == null) return; // log nothing
			// Messages whose level is below the logger's threshold are dropped before the message
			// is formatted.
			if(ycxgn.rkvtp > level) return; // logging policy
			ycxgn.wimjs(level, GetType(), vkvir, "Session", source);
		}

		/// <summary>
		/// Logs a message with the specified level.
		/// </summary>
		/// <param name="level">Diagnostic level of logging.</param>
		/// <param name="format">Format of the message to write.</param>
		/// <param name="args">Arguments to use in formatting.</param>
		internal void tumav(uzpid level, string format, params object[] args) {
			var ly = ycxgn;
			if(ly == null) return; // log nothing
			if(ycxgn.rkvtp > level) return; // logging policy
			dxgnx(level, tcgcg.pvcay(format, args));
		}

		/// <summary>
		/// Logs a message with the specified level.
		/// </summary>
		/// <param name="level">Diagnostic level of logging.</param>
		/// <param name="senderType">Type of sending object (often it's the <see cref="Type"/> of containing class.</param>
		/// <param name="fshSessionIndex">Index of the session that is sending the log message.</param>
		/// <param name="source">Source of the message.</param>
		internal void pvplz(uzpid level, Type senderType, int fshSessionIndex, string source) {
			var ly = ycxgn;
			if(ly == null) return; // log nothing
			if(ycxgn.rkvtp > level) return; // logging policy
			// The session index is placed in angle brackets at the front of the message, for
			// example index 3 with "Closed" gives "<3> Closed".
			ycxgn.wimjs(level, senderType, vkvir, "Session", tcgcg.pvcay("<{0}> {1}", fshSessionIndex, source));
		}

		/// <summary>
		/// Logs a message with the specified level.
		/// </summary>
		/// <param name="level">Diagnostic level of logging.</param>
		/// <param name="senderType">Type of sending object (often it's the <see cref="Type"/> of containing class.</param>
		/// <param name="fshSessionIndex">Index of the session that is sending the log message.</param>
		/// <param name="format">Format of the message to write.</param>
		/// <param name="args">Arguments to use in formatting.</param>
		internal void pdhfv(uzpid level, Type senderType, int fshSessionIndex, string format, params object[] args) {
			var ly = ycxgn;
			if(ly == null) return; // log nothing
			if(ycxgn.rkvtp > level) return; // log policy requires higher diagnostic level
			pvplz(level, senderType, fshSessionIndex, tcgcg.pvcay(format, args));
		}

		/// <summary>
		/// <para>
		/// Logs a message using specified params.
		/// </para>
		/// </summary>
		/// <param name="level">Diagnostic level of logging.</param>
		/// <param name="senderType">Type of sending object (often it's the <see cref="Type"/> of containing class.</param>
		/// <param name="fshSessionIndex">Index of the session that is sending the log message.</param>
		/// <param name="source">Code identifying the type of event.</param>
		/// <param name="format">Format of the message to write.</param>
		/// <param name="args">Arguments to use in formatting.</param>
		internal void fcpce(uzpid level, Type senderType, int fshSessionIndex, string source, string format, params object[] args) {
			var ly = ycxgn;
			if(ly == null) return; // log nothing
			if(ycxgn.rkvtp > level) return; // logging policy
			ycxgn.wimjs(level, senderType, fshSessionIndex, source, tcgcg.pvcay(format, args));
		}

		/// <summary>
		/// Gets or sets the central logger to use.
		/// </summary>
		public nkcrx mrgin {
			get {
				return ycxgn;
			}
			set {
				ycxgn = value;
			}
		}

		/// <summary>
		/// Registers the server into the FileServer.
		/// </summary>
		/// <param name="p0">Server to register.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Private/internal method.")]
		internal virtual void wsvpa(fobgf p0) {
			symhz.Add(p0);
		}

		/// <summary>
		/// Unregisters the server from the FileServer.
		/// </summary>
		/// <param name="p0">Server to unregister.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Private/internal method.")]
		internal virtual void wcmdb(fobgf p0) {
			symhz.Remove(p0);
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="mjjyd"/> is serving.
		/// </summary>
		/// <value>
		/// <b>true</b> if the <see cref="mjjyd"/> is serving; otherwise, <b>false</b>.
		/// </value>
		public bool fcsyk {
			get {
				lock(thkey) {// critical section
					return sjdoo;
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="kxbbl">configuration object</see> that defines global FileServer behavior.
		/// </summary>
		public kxbbl uuyww {
			get {
				return bkmfj;
			}
			internal set {
				if(value == null) throw new ArgumentNullException(nameof(value));
				bkmfj = value;
			}
		}

		/// <summary>
		/// Gets the <see cref="tgvjr">list of registered providers</see>.
		/// </summary>
		public tgvjr mxyth {
			get {
				return dgrmb;
			}
		}

		/// <summary>
		/// Provides internal access to registered providers.
		/// </summary>
		internal IDictionary<string, ifnkd> bieik {
			get {
				return ycart;
			}
		}

		/// <summary>
		/// Gets the <see cref="bxfbi">filesystems</see> to expose.
		/// </summary>
		public ICollection<bxfbi> cnenz {
			get {
				return vrsqt;
			}
		}

		/// <summary>
		/// Gets the port bindings that are accessible to other listening FTP servers.
		/// </summary>
		public IEnumerable<lcvse> wazlc {
			get {
				return wcoiy;
			}
		}

		/// <summary>
		/// Gets the list of global IP filters.
		/// </summary>
		public alldc mrdeq {
			get {
				return zlabk;
			}
		}

		/// <summary>
		/// Gets the collection of active ssh sessions.
		/// </summary>
		public IEnumerable<ukmff> djrrk {
			get {
				return boukz;
			}
		}

		/// <summary>
		/// Starts serving prerequisities.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// There are no bindings to serve.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// There are no file systems to serve.
		/// </exception>
		public void sskla() {
			// The check runs before taking the lock and its failure is rethrown as
			// InvalidOperationException carrying only the message, so callers see one exception
			// type for start failures.
			try {
				lwciu.iyneb(xwvcz.drdax());
			} catch (yzqqq ex) {
				throw new InvalidOperationException(ex.Message);
			}

			lock(thkey) {// critical section
				// The disposed check comes first, so calling this on a disposed instance throws
				// ObjectDisposedException rather than the "Already started." error.
				vtucd();

				if(sjdoo) throw new InvalidOperationException("Already started.");

				// The flag is set before validation so the finally block below is the single place
				// that rolls state back; any throw from here on clears it and unlocks the file
				// system collection again.
				bool success = false;
				try {
					// setservedflag
					sjdoo = true;
					// The file system collection stays read-only while serving, so file systems
					// cannot be added or removed until the server is stopped or a start attempt
					// fails.
					vrsqt.IsReadOnly = true; // lock collection

					if(vrsqt.Count == 0) {
						throw new InvalidOperationException("There are no file systems to serve.");
					}

					if(zlabk.Count == 0) {
						throw new InvalidOperationException("There are no worker URIs to serve.");
					}

					dxgnx(uzpid.NotImportant, "Starting to serve");

					// starts servers
					foreach(opbmm connection in rfdpr.Values) {
						oydtz(connection);
					}

					success = true;
					dxgnx(uzpid.NotImportant, "Server set up");
				} finally {
					// if exception is thrown, unregister all servers
					if(!success) {
						// Rollback only stops listeners that actually began listening before the
						// failure; the rest are left untouched and remain registered for the next
						// start.
						foreach(opbmm plistener in rfdpr.Values) {
							if(plistener.mkxjh) rxfzo(plistener);
						}
						sjdoo = false;
						vrsqt.IsReadOnly = false; // unlock collection
					}
				}
			}
		}

		/// <summary>
		/// Asynchronously stops serving all ports of all servers.
		/// </summary>
		public void zubiy() {
			lock(thkey) {// critical section
				vtucd();

				if(!sjdoo) throw new InvalidOperationException("Not started.");

				dxgnx(uzpid.NotImportant, "Closing all servers");

				foreach(opbmm plistener in rfdpr.Values) {
					rxfzo(plistener);
				}

				// Open sessions are closed here only when that setting is false; otherwise they
				// stay alive after the listeners stop.
				if(!bkmfj.mdnac) {
					foreach(ukmff fshSession in boukz) {
						fshSession.nlvnh();
					}
				}

				sjdoo = false;

				vrsqt.IsReadOnly = false; // unlock collection
				dxgnx(uzpid.NotImportant, "Closed");
			}
		}

		private void oydtz(opbmm listenConnection) {
			listenConnection.vykjk();
			tumav(uzpid.NotImportant, "Listening on {0}.", listenConnection.lekgq);
		}

		private void rxfzo(opbmm plistener) {
			bool wasListening = plistener.mkxjh;
			if(!wasListening) return;
			plistener.zayqq();
			tumav(uzpid.NotImportant, "Listener {0} closed.", plistener.lekgq);
		}

		private void uvmtk(opbmm p0) {
			bool wasListening = p0.mkxjh;
			p0.Dispose();
			if(wasListening) {
				tumav(uzpid.NotImportant, "Listener {0} closed.", p0.lekgq);
			}
		}

		/// <summary>
		/// Check whether this instance was disposed of.
		/// </summary>
		/// <exception cref="ObjectDisposedException">
		/// Occurs when instance was disposed of. (<see cref="slkfr"/> is <b>true</b>.)
		/// </exception>
		internal void vtucd() {
			if(slkfr) throw new ObjectDisposedException("Session");
		}

		/// <summary>
		/// Stops serving and releases all acquired resources.
		/// </summary>
		public void Dispose() {
			// Dispose is idempotent: a second call returns at once. It closes listeners and
			// sessions but does not throw if the server was never started.
			lock (thkey) {
				if (slkfr) return;
				slkfr = true;
				sjdoo = false;

				// disposes all listeners
				foreach(opbmm listenConnection in rfdpr.Values) {
					listenConnection.Dispose();
				}
				foreach (ukmff session in boukz) session.qnahu();
				rfdpr.Clear();

				symhz.Clear();
			}
		}

		/// <summary>
		/// Adds another ip binding.
		/// </summary>
		/// <param name="p0"><see cref="lcvse"/> object.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="p0"/> is <b>null</b>.
		/// </exception>
		public void sqmyr(lcvse p0) {
			if (p0 == null)
				throw new ArgumentNullException(nameof(p0));
			// The binding is placed on all interfaces, using the port that the binding object
			// itself supplies.
			cyrnn(new IPEndPoint(IPAddress.Any, p0.bjwwj()), p0);
		}

		/// <summary>
		/// Adds another ip binding on specified port for all interfaces.
		/// </summary>
		/// <param name="p0">Port to bind on.</param>
		/// <param name="p1"><see cref="lcvse"/> object.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="p1"/> is <b>null</b>.
		/// </exception>
		public void jdtmz(int p0, lcvse p1) {
			if (p1 == null)
				throw new ArgumentNullException(nameof(p1));
			cyrnn(new IPEndPoint(IPAddress.Any, p0), p1);
		}

		/// <summary>
		/// Adds another ip binding on specified endpoint.
		/// </summary>
		/// <param name="p0"><see cref="IPEndPoint"/> to listen on.</param>
		/// <param name="p1"><see cref="lcvse"/> object.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="p1"/> is <b>null</b>.
		/// </exception>
		/// <exception cref="NotSupportedException">
		/// <paramref name="p0"/> is not <see cref="IPEndPoint"/>.
		/// </exception>
		public void cyrnn(IPEndPoint p0, lcvse p1) {
			if(p1 == null)
				throw new ArgumentNullException(nameof(p1));
			// A null endpoint is reported as NotSupportedException rather than
			// ArgumentNullException, matching the documented behaviour.
			var ep = p0 ?? throw new NotSupportedException("Only IP sockets are supported.");

			lock (thkey) {
				vtucd();

				bool started;
				opbmm lc;
				fobgf server;
				// The first binding on an endpoint creates its server and listener; later bindings
				// on the same endpoint are attached to the existing server and reuse the listener.
				if(!rfdpr.TryGetValue(ep, out lc)) {
					started = false;

					// initialize listenConnection
					server = p1.vjufx(this);
					server.rcrhc(p1);
					wsvpa(server);

					lc = new opbmm(ep, null, server);

					// Listener options are copied from the current settings when the listener is
					// created, so later changes to settings do not reach listeners that already
					// exist.
					lc.hbykw = uuyww.zwtst;
					lc.zzxsb = uuyww.urouq;
					lc.gaksq = uuyww.ecwrz;
					rfdpr.Add(ep, lc);
				} else {
					started = true;
					server = (fobgf)lc.fktgd;
					server.rcrhc(p1);
				}

				wcoiy.Add(p1);
				zlabk.ohhji(ep, p1);

				// A newly created listener starts at once only if the server is already serving;
				// otherwise it starts with the others when serving begins.
				if(!started && sjdoo) {
					oydtz(lc);
				}
			}
		}

		/// <summary>
		/// Removes the specified specific ip binding.
		/// </summary>
		/// <param name="p0">Binding that should be removed.</param>
		/// <exception cref="ArgumentNullException">
		/// The specified binding is <b>null</b>.
		/// </exception>
		/// <exception cref="NotSupportedException">
		/// Binding is not <see cref="IPEndPoint"/>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Binding is not registered in the server.
		/// </exception>
		public void onjez(lcvse p0) {
			if (p0 == null)
				throw new ArgumentNullException(nameof(p0));

			alldc bindings = zlabk.kacrx(p0);
			if (bindings.Count == 0)
				throw new InvalidOperationException("Binding is not registered.");
			odtzl(bindings);
		}

		/// <summary>
		/// Removes all IP binding registered on specified <see cref="IPEndPoint">endpoint</see>.
		/// </summary>
		/// <param name="p0">Endpoint whose bindings should be removed.</param>
		/// <exception cref="ArgumentNullException">
		/// The specified endpoint is <b>null</b>.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// Endpoint is not registered with any binding.
		/// </exception>
		public void gdsdq(IPEndPoint p0) {
			if (p0 == null)
				throw new ArgumentNullException(nameof(p0));

			alldc bindings = zlabk.bpxbc(p0);
			if (bindings.Count == 0)
				throw new InvalidOperationException("Endpoint is not registered with any binding.");
			odtzl(bindings);
		}

		/// <summary>
		/// Removes all IP binding registered on specified <see cref="IPEndPoint">endpoint</see>.
		/// </summary>
		/// <param name="p0">Listening IP address whose bindings should be removed.</param>
		/// <exception cref="ArgumentNullException"><paramref name="p0"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Endpoint is not registered with any binding.</exception>
		public void xgqaf(IPAddress p0) {
			if (p0 == null)
				throw new ArgumentNullException(nameof(p0));

			alldc bindings = zlabk.yoivh(p0);
			if (bindings.Count == 0)
				throw new InvalidOperationException("Listening IP is not bound on any port.");
			odtzl(bindings);
		}

		/// <summary>
		/// Removes all IP binding registered on specified port.
		/// </summary>
		/// <param name="p0">Listening port whose bindings should be removed.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="p0"/> is out of range.</exception>
		/// <exception cref="InvalidOperationException">Port is not registered with any binding.</exception>
		public void fayfg(int p0) {
			// Valid ports are 1 through IPEndPoint.MaxPort; zero and negative values are rejected.
			if (p0 <= 0 || p0 > IPEndPoint.MaxPort)
				throw xujsr.gamwu(nameof(p0), p0, $"Value must be lower or equal to {IPEndPoint.MaxPort}.");

			alldc bindings = zlabk.nfovo(p0);
			if (bindings.Count == 0)
				throw new InvalidOperationException("Port is not registered with any binding.");
			odtzl(bindings);
		}

		/// <summary>
		/// Removes all registered IP bindings.
		/// </summary>
		public void xlfbq() {
			// The whole binding set is cloned first, so removal does not change the collection
			// while it is being iterated; an empty set is a no-op instead of an error.
			alldc clone = zlabk.ubsxn();
			if (clone.Count > 0)
				odtzl(clone);
		}

		/// <summary>
		/// Removes specified set of <see cref="mqksi">IP bindings</see>.
		/// </summary>
		/// <param name="p0">Set of bindings to remove.</param>
		/// <exception cref="InvalidOperationException">
		/// Thrown when some of the specified bindings are not registered or when specified filter doesn't represent
		/// filter bound to binding endpoint. Also thrown when someone trays to remove a binding that is considered as
		/// last active one.
		/// </exception>
		private void odtzl(alldc p0) {
			var listenersToDispose = new List<opbmm>();
			var serversToRelease = new List<fobgf>();

			// lock whole operation
			lock(thkey) {
				vtucd();
				// Bindings are removed one by one under the lock; if a later one throws, earlier
				// ones in the same set stay removed, because nothing here restores them.
				foreach(mqksi binding in p0) {
					// find relevant listener
					if(!(binding.jiyaf is IPEndPoint listenEp)) throw new InvalidOperationException("Only IP sockets are supported.");
					if (!rfdpr.TryGetValue(listenEp, out var plistener))
						throw new InvalidOperationException("Endpoint is not registered.");
					if (!(plistener.fktgd is fobgf server))
						throw new InvalidOperationException("Provider is not registered.");

					if (!server.wkbvn(binding.hwtub))
						throw new InvalidOperationException("Binding is not registered.");
					// Removal from the binding set is refused when it would drop the last
					// listening connection, which the thrown message reports.
					if (!zlabk.xrxrc(binding))
						throw new InvalidOperationException("Can not remove last listening connection.");
					wcoiy.Remove(binding.hwtub);

					// lets see whether we were the last server on this endpoint
					if (!server.fxjfe) {
						rfdpr.Remove(listenEp);
						listenersToDispose.Add(plistener);
						serversToRelease.Add(server);
					}
				}
			}

			// destroy empty and now unused listeners
			foreach(opbmm lstener in listenersToDispose) uvmtk(lstener);
			foreach(fobgf server in serversToRelease) {
				server.ochux();
				wcmdb(server);
			}
		}

		internal IEnumerable<fobgf> vdzgw() {
			var result = new List<fobgf>();
			// The list itself serves as the lock and a copy is returned, so callers can enumerate
			// it while servers are being added or removed.
			List<fobgf> snapshot = symhz;
			lock(snapshot) {
				foreach(fobgf server in symhz) {
					if (server != null) result.Add(server);
				}
			}
			return result;
		}

		internal IEnumerable<ukmff> hkpdw() {
			foreach (fobgf ftpServer in vdzgw()) {
				foreach (ukmff ftpSession in ftpServer.rnbwo()) {
					// Destroyed sessions are skipped; enumeration is lazy, so the result reflects
					// session state at the time it is iterated.
					if (ftpSession.eukff == ifuvu.Destroyed)
						continue; // destroyed

					yield return ftpSession;
				}
			}
		}
	}
}

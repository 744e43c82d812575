/*
 * Implements server-side SSH pieces: a session class, a socket-backed tunnel endpoint, and a set
 * of authentication messages. kcmfl builds host-key handlers, key-exchange objects and a handler
 * from the settings its server returns. zahiw moves bytes between a TCP socket and an attached
 * proxy: it writes outgoing data with blocking sends and reads incoming data through a
 * self-rearming asynchronous receive loop. It closes exactly once through xplnd. Each aczgz
 * subclass writes its fields in rsgiv, and has a constructor that parses the same fields, in the
 * same order, from a reader.
 */
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Core;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace grcdc
{	
	/// <summary>
	/// Session bound to one vwfsz server; every factory member below reads its settings through
	/// server.zeavw() at call time, not at construction.
	/// </summary>
	internal class kcmfl : mkclj
	{
		private readonly vwfsz server;
		
		private int numericValue;
		
		/// <summary>
		/// Handed to each handler created by ochip through ldkul, so cwsbh must be set before ochip
		/// runs to take effect.
		/// </summary>
		private string textValue;
		
		public int gkgih
		{
			get
			{
				return numericValue;
			}
			set
			{
				numericValue = value;
			}
		}
		
		public string cwsbh
		{
			get
			{
				return textValue;
			}
			set
			{
				textValue = value;
			}
		}
		
		/// <summary>
		/// The base initializer runs before these checks, so the base constructor already receives
		/// client before a null client is rejected here.
		/// </summary>
		internal kcmfl(Socket client, Type moduleType, int id, int timeout, vwfsz server, drwak settings)
		: base(client, moduleType, id, timeout, vpoqk.oxnfg, settings)
		{
			if (client == null)
			{
				throw (new ArgumentNullException("client"));
			}
			if (server == null)
			{
				throw (new ArgumentNullException("server"));
			}
			this.server = server;
		}
		
		/// <summary>
		/// Not cached: each read returns the server's current rstta value.
		/// </summary>
		internal override bool wrrml
		{
			get
			{
				return server.rstta;
			}
		}
		
		internal override gyprx rmbvc(string name, bool flag)
		{
			return new gyprx(server.zeavw(), this, vpoqk.oxnfg, name, flag);
		}
		
		/// <summary>
		/// The key for keyAlgorithm is looked up first, so a missing key throws even when the
		/// algorithm name would not have matched. Names matched in the switch are compared exactly
		/// (ordinal, case-sensitive). For example, "ecdsa-sha2-nistp384-cert-v01" yields a uvaop
		/// with base name "ecdsa-sha2-nistp384" and size 384. A name with no case returns null,
		/// which callers must handle.
		/// </summary>
		internal override pteaj ixled(string algorithm, string keyAlgorithm)
		{
			pfeyd settings = server.zeavw();
			hgwnv key = settings.rnxiz(keyAlgorithm);
			if (key == null)
			{
				throw new SshException(false, hkrjb.bgmgw, "No common public-key-algos");
			}
			
			switch (algorithm)
			{
				case "ecdsa-sha2-nistp256-cert-v01":
					return new uvaop(this, settings, key, "ecdsa-sha2-nistp256", 256);
				case "ecdsa-sha2-nistp384-cert-v01":
					return new uvaop(this, settings, key, "ecdsa-sha2-nistp384", 384);
				case "ecdsa-sha2-nistp521-cert-v01":
					return new uvaop(this, settings, key, "ecdsa-sha2-nistp521", 521);
				case "rsa-sha2-256-cert-v01":
					return new uvaop(this, settings, key, "rsa-sha2-256", 256);
				// Both names fall through to the same result: a uvaop with "ecdsa-sha2-nistp256"
				// and size 256.
				case "sk-ssh-ed25519":
				case "sk-ecdsa-sha2-nistp521-v01":
					return new uvaop(this, settings, key, "ecdsa-sha2-nistp256", 256);
				case "ssh-rsa-sha224@ssh.com-cert-v01@ssh.com":
				case "ssh-ed25519-cert-v01@openssh.com":
					// trkao is built with either no extra argument or an integer code chosen per
					// algorithm name below.
					return new trkao(this, settings, key);
				case "rsa-sha1-96-cert-v01@ssh.com":
					return new trkao(this, settings, key, 2);
				case "x509v3-ssh-rsa-sha1-12-v01@ssh.com":
				case "x509v3-rsa2048-sha256-01":
					return new trkao(this, settings, key, 14);
				case "x509v3-ecdsa-sha2-nistp256-01":
					return new trkao(this, settings, key, 15);
				case "x509v3-ecdsa-sha2-nistp384-01":
					return new trkao(this, settings, key, 16);
				case "x509v3-ecdsa-sha2-nistp521-01":
					return new trkao(this, settings, key, 17);
				case "x509v3-ssh-ed25519":
					return new trkao(this, settings, key, 18);
				default:
					return null;
			}
		}
		
		/// <summary>
		/// The handler receives textValue before it is returned, so callers never see it without
		/// that value applied.
		/// </summary>
		internal override gokye ochip()
		{
			duadp handler = new duadp(this, server, null);
			handler.ldkul(textValue);
			return handler;
		}
		
		/// <summary>
		/// Only the exact name "ecdh-sha2-nistp256" is accepted; any other string, including null,
		/// throws an SshException whose first argument is true.
		/// </summary>
		internal absit cvhmv(string algorithm, nrjll context)
		{
			if (algorithm != "ecdh-sha2-nistp256")
			{
				throw new SshException(true, hkrjb.zcntr, "No common key-algos");
			}
			return new jkpis(context);
		}
	}
	
	/// <summary>
	/// The tunnel endpoint for one outgoing connection. kasub must run before qtscj, because kasub
	/// both sets the proxy and allocates the receive buffer that StartReceive uses.
	/// </summary>
	internal class zahiw : ydmtz
	{
		/// <summary>
		/// Limit on consecutive synchronously completed receives; when it is reached, the next
		/// receive is posted through vgorl.gualv instead of being started on the current stack.
		/// </summary>
		private const int MaxSynchronousCompletions = 100;
		
		private WaitCallback receiveCallback;
		
		private readonly string channelName;
		
		private readonly int connectionId;
		
		private readonly fwzzs logWriter;
		
		private readonly object syncRoot;
		
		private readonly Socket socket;
		
		private pgsvb proxy;
		
		private byte[] buffer;
		
		/// <summary>
		/// Volatile because the send and receive loops read it without the lock; it is set once,
		/// under syncRoot, in xplnd.
		/// </summary>
		private volatile bool closed;
		
		/// <summary>
		/// Counts consecutive receives that completed synchronously; an asynchronous completion
		/// resets it to zero.
		/// </summary>
		private int synchronousCompletions;
		
		public event EventHandler<wsztv<Exception>> rwloi;
		
		public zahiw(string name, Socket socket, int id, fwzzs logWriter)
		{
			channelName = name;
			connectionId = id;
			syncRoot = new object();
			this.socket = socket;
			this.logWriter = logWriter;
			synchronousCompletions = 0;
		}
		
		/// <summary>
		/// Messages are dropped when there is no writer or when the writer's aqndm threshold is
		/// above level. The format runs through xtexa.czhqf only after that check, so disabled
		/// levels cost no formatting.
		/// </summary>
		private void Log(scnxi level, string format, params object[] args)
		{
			if (logWriter == null || logWriter.aqndm > level)
			{
				return;
			}
			logWriter.xrvtw(level, typeof(TunnelingModule), connectionId, "SSH tunneling", xtexa.czhqf(format, args));
		}
		
		/// <summary>
		/// Matches the 65536-byte buffer that kasub allocates.
		/// </summary>
		int ydmtz.smwat
		{
			get
			{
				return 65536;
			}
		}
		
		string ydmtz.imsgn
		{
			get
			{
				return channelName;
			}
		}
		
		/// <summary>
		/// Shuts down only the sending direction, so the destination sees end of stream while
		/// receives can continue; any failure closes the whole tunnel.
		/// </summary>
		void ydmtz.nkxea()
		{
			try
			{
				socket.Shutdown(SocketShutdown.Send);
				Log(scnxi.Debug, "Shutting down socket for writing.");
			}
			catch (Exception ex)
			{
				xplnd(ex);
			}
		}
		
		/// <summary>
		/// Only one attach is allowed; a second call throws even if it passes the same proxy.
		/// </summary>
		void ydmtz.kasub(pgsvb target, string name)
		{
			if (proxy != null)
			{
				throw new InvalidOperationException("Outgoing tunneling already attached to a proxy.");
			}
			proxy = target;
			buffer = new byte[65536];
			Log(scnxi.Debug, "Successfully attached to proxy.");
		}
		
		/// <summary>
		/// Send can accept fewer bytes than requested, so the loop advances by what was sent. For
		/// example, count 10000 with a first Send of 6000 leaves offset at +6000 and count at 4000
		/// for the next pass. closed is rechecked on each pass so that a close from another thread
		/// stops the loop. A disconnected socket closes the tunnel with no error.
		/// </summary>
		void ydmtz.pvjlu(byte[] data, int offset, int count)
		{
			if (closed)
			{
				return;
			}
			if (!socket.Connected)
			{
				xplnd(null);
				return;
			}
			if (count > 0)
			{
				Log(scnxi.Debug, "Attempting to send {0} bytes", count);
			}
			try
			{
				while (count > 0)
				{
					if (closed)
					{
						return;
					}
					int sent = socket.Send(data, offset, count, SocketFlags.None);
					offset += sent;
					count -= sent;
					Log(scnxi.Verbose, "{0} bytes sent to destination", sent);
				}
			}
			catch (Exception ex)
			{
				xplnd(ex);
			}
		}
		
		void ydmtz.wtrfl(string name, int value1, int value2)
		{
		}
		
		/// <summary>
		/// Closes the tunnel as a normal termination, without an error.
		/// </summary>
		void ydmtz.mukvm()
		{
			xplnd(null);
		}
		
		/// <summary>
		/// Idempotent close. The lock lets only the first caller proceed; later calls return at
		/// once. After that the socket is closed with errors ignored, the proxy is notified through
		/// ztdvk(null), and rwloi is raised.
		/// </summary>
		public void xplnd(Exception error)
		{
			lock (syncRoot)
			{
				if (closed)
				{
					return;
				}
				closed = true;
			}
			try
			{
				socket.Close();
			}
			catch
			{
			}
			try
			{
				proxy.ztdvk(null);
			}
			catch (Exception ex)
			{
				Log(scnxi.Error, "Fatal error occurred while notifying the client about connection termination: {0}", ex);
			}
			// An ObjectDisposedException from a socket that was already closed is reported to
			// subscribers as a normal termination (null error).
			if (error is ObjectDisposedException)
			{
				error = null;
			}
			// The delegate is copied to a local so that an unsubscribe between the null check and
			// the call cannot cause a null invocation.
			EventHandler<wsztv<Exception>> handler = rwloi;
			if (handler != null)
			{
				handler(this, new wsztv<Exception>(error));
			}
			Log(scnxi.Debug, "Outgoing connection terminated.");
		}
		
		/// <summary>
		/// One call is enough: after it starts, the receive loop rearms itself after each chunk
		/// until the tunnel closes.
		/// </summary>
		void ydmtz.qtscj()
		{
			if (proxy == null)
			{
				throw new InvalidOperationException("Tunneling module is not attached to a remote proxy.");
			}
			Log(scnxi.Debug, "Client requested to read {0} bytes");
			StartReceive();
		}
		
		/// <summary>
		/// Receives into the whole buffer. An exception thrown while starting the receive closes
		/// the tunnel, in the same way as a failed completion.
		/// </summary>
		private void StartReceive()
		{
			if (closed)
			{
				return;
			}
			if (!socket.Connected)
			{
				xplnd(null);
				return;
			}
			try
			{
				socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, new AsyncCallback(OnReceived), null);
			}
			catch (Exception ex)
			{
				xplnd(ex);
			}
		}
		
		/// <summary>
		/// Completion of one receive. A zero-byte result means the peer shut down its sending side,
		/// and the tunnel closes with no error. Otherwise the received bytes are pushed to the
		/// proxy before the next receive is started, so chunks reach the proxy in order.
		/// </summary>
		private void OnReceived(IAsyncResult result)
		{
			int received;
			try
			{
				if (result.CompletedSynchronously)
				{
					synchronousCompletions++;
				}
				else
				{
					synchronousCompletions = 0;
				}
				received = socket.EndReceive(result);
			}
			catch (Exception ex)
			{
				xplnd(ex);
				return;
			}
			if (received == 0)
			{
				xplnd(null);
				return;
			}
			Log(scnxi.Debug, "Received {0} bytes from destination.", received);
			try
			{
				bool waiting = false;
				int waitStart = 0;
				int offset = 0;
				// zpqqj returns how many bytes the proxy accepted. For example, with received
				// 5000, returns of 3000, 0 and 2000 advance offset to 3000 and then 5000, with a 1
				// ms sleep after the zero.
				while (received > 0)
				{
					if (closed)
					{
						return;
					}
					int queued = proxy.zpqqj(buffer, offset, received);
					offset += queued;
					received -= queued;
					if (queued == 0)
					{
						// Once waiting is set, later progress does not clear it, so the 180000 ms
						// limit counts from the first zero return within this chunk. The abdww
						// thrown at that point is caught below and closes the tunnel.
						if (waiting)
						{
							// The int subtraction stays correct across a TickCount wraparound,
							// because C# arithmetic is unchecked by default.
							if (Environment.TickCount - waitStart > 180000)
							{
								throw new abdww("Internal tunneling listener starved.");
							}
						}
						else
						{
							waitStart = Environment.TickCount;
							waiting = true;
						}
						Thread.Sleep(1);
					}
					else
					{
						Log(scnxi.Verbose, "{0} bytes successfully queued", queued);
					}
				}
			}
			catch (Exception ex)
			{
				xplnd(ex);
				return;
			}
			// Below the limit the next receive starts directly, which can nest on the stack when
			// completions are synchronous. At the limit the counter resets and the cached callback
			// is queued instead.
			if (synchronousCompletions < MaxSynchronousCompletions)
			{
				StartReceive();
				return;
			}
			Log(scnxi.Debug, "Avoiding stack overflow by scheduling new receive on a new thread.");
			synchronousCompletions = 0;
			receiveCallback = receiveCallback ?? new WaitCallback(ReceiveOnThreadPool);
			vgorl.gualv(receiveCallback);
		}
		
		private void ReceiveOnThreadPool(object state)
		{
			StartReceive();
		}
	}
	
	/// <summary>
	/// User-authentication request: user name, service name, method name, then method-specific
	/// fields. Each constructor fixes the method; the reader constructor takes the method from the
	/// wire.
	/// </summary>
	internal class czoso : aczgz
	{
		private string userName;
		
		private string serviceName;
		
		private string method;
		
		private string password;
		
		private string newPassword;
		
		private string[] submethods;
		
		private string hostKeyAlgorithm;
		
		private byte[] hostKey;
		
		private byte[] signature;
		
		private duniy[] responses;
		
		private byte[] publicKeyData;
		
		/// <summary>
		/// A method with no case, such as the empty string set by the two-argument constructor,
		/// writes an empty method name and no further fields. For "password", the boolean tells the
		/// reader whether a new-password string follows.
		/// </summary>
		protected override void rsgiv(zrlhz writer)
		{
			writer.ftdnt(userName);
			writer.ftdnt(serviceName);
			switch (method)
			{
				case "password":
					writer.ftdnt(method);
					writer.opghr(newPassword != null);
					writer.ftdnt(password);
					if (newPassword != null)
					{
						writer.ftdnt(newPassword);
					}
					break;
				case "hostbased":
					writer.ftdnt(method);
					writer.opghr(signature != null);
					writer.ftdnt(hostKeyAlgorithm);
					writer.klxck(hostKey);
					if (signature != null)
					{
						writer.klxck(signature);
					}
					break;
				case "keyboard-interactive":
					writer.ftdnt(method);
					// Writes an empty string before the submethod list.
					writer.ftdnt("");
					writer.xxnxy(submethods);
					break;
				case "publickey":
					writer.ftdnt(method);
					writer.klxck(publicKeyData);
					break;
				case "none":
					writer.ftdnt(method);
					// Writes the response count, then each response as a blob built by ibypv;
					// responses is set only through ruyoh or the reader constructor.
					writer.wgjcr(responses.Length);
					foreach (duniy response in responses)
					{
						writer.klxck(response.ibypv());
					}
					break;
				default:
					writer.ftdnt("");
					break;
			}
		}
		
		public czoso(string p0, string p1) : base(pxzqr.gpyha)
		{
			userName = p0;
			serviceName = p1;
			method = "";
		}
		
		/// <summary>
		/// The only public way to build a "none" request carrying responses.
		/// </summary>
		public static czoso ruyoh(string p0, string p1, duniy[] p2)
		{
			return new czoso(p0, p1) { method = "none", responses = p2 };
		}
		
		public czoso(string p0, string p1, string p2) : base(pxzqr.gpyha)
		{
			userName = p0;
			serviceName = p1;
			method = "password";
			password = p2;
		}
		
		public czoso(string p0, string p1, byte[] p2) : base(pxzqr.gpyha)
		{
			userName = p0;
			serviceName = p1;
			method = "publickey";
			publicKeyData = p2;
		}
		
		public czoso(string p0, string p1, string[] p2) : base(pxzqr.gpyha)
		{
			userName = p0;
			serviceName = p1;
			method = "keyboard-interactive";
			submethods = p2;
		}
		
		public czoso(string p0, string p1, string p2, byte[] p3, byte[] p4) : base(pxzqr.gpyha)
		{
			userName = p0;
			serviceName = p1;
			method = "hostbased";
			hostKeyAlgorithm = p2;
			hostKey = p3;
			signature = p4;
		}
		
		/// <summary>
		/// Any method name without a case, including "keyboard-interactive", reads nothing more and
		/// leaves the method fields null. Every failure, including the SshException thrown inside,
		/// is rethrown wrapped in a single deserialization SshException.
		/// </summary>
		public czoso(zrlhz reader) : base(pxzqr.gpyha)
		{
			try
			{
				userName = reader.cosdi();
				serviceName = reader.cosdi();
				method = reader.cosdi();
				switch (method)
				{
					case "":
						break;
					case "password":
						bool changing = reader.cigbw();
						password = reader.cosdi();
						if (changing)
						{
							newPassword = reader.cosdi();
						}
						break;
					case "hostbased":
						bool signed = reader.cigbw();
						hostKeyAlgorithm = reader.cosdi();
						hostKey = reader.uxkda();
						if (signed)
						{
							signature = reader.uxkda();
						}
						break;
					case "publickey":
						publicKeyData = reader.uxkda();
						break;
					case "none":
						int count = reader.zpqvq();
						// Caps the count before it sizes the array: 255 responses are accepted,
						// 256 throws.
						if (count > 255)
						{
							throw new SshException(false, hkrjb.oijno, "Cannot deserialize keyboard-interactive response: too many responses.");
						}
						responses = new duniy[count];
						for (int i = 0; i < count; i++)
						{
							byte[] data = reader.uxkda();
							responses[i] = duniy.prifi(data);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize kcwpd message.", ex);
			}
		}
		
		public string eehft
		{
			get
			{
				return userName;
			}
		}
		
		public string dxiyf
		{
			get
			{
				return serviceName;
			}
		}
		
		public string mkpdy
		{
			get
			{
				return method;
			}
		}
		
		public string scfea
		{
			get
			{
				return password;
			}
		}
		
		public string nhivs
		{
			get
			{
				return newPassword;
			}
		}
		
		public string gccwj
		{
			get
			{
				return hostKeyAlgorithm;
			}
		}
		
		public byte[] flkuz
		{
			get
			{
				return hostKey;
			}
		}
		
		public byte[] qrzqs
		{
			get
			{
				return signature;
			}
		}
		
		public byte[] dlltv
		{
			get
			{
				return publicKeyData;
			}
		}
		
		public IEnumerable<duniy> vieng
		{
			get
			{
				return responses;
			}
		}
	}
	
	/// <summary>
	/// Carries a list of method names and a partial-success flag. A null list given to the
	/// constructor becomes an empty array, so rsgiv always writes a list.
	/// </summary>
	internal class lmxpg : aczgz
	{
		private IEnumerable<string> methods;
		
		private bool partialSuccess;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.xxnxy(methods);
			writer.opghr(partialSuccess);
		}
		
		public lmxpg(zrlhz reader) : base(pxzqr.kordk)
		{
			try
			{
				methods = reader.gmdnw();
				partialSuccess = reader.cigbw();
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize qzbkz message.", ex);
			}
		}
		
		public lmxpg(bool p0, IEnumerable<string> p1) : base(pxzqr.kordk)
		{
			if (p1 == null)
			{
				methods = new string[0];
			}
			else
			{
				methods = p1;
			}
			partialSuccess = p0;
		}
		
		public IEnumerable<string> rpcec
		{
			get
			{
				return methods;
			}
		}
		
		public bool dsxsl
		{
			get
			{
				return partialSuccess;
			}
		}
	}
	
	/// <summary>
	/// Carries no payload; only its pxzqr.pluid type identifies it.
	/// </summary>
	internal class tjxxl : aczgz
	{
		protected override void rsgiv(zrlhz writer)
		{}
		
		public tjxxl() : base(pxzqr.pluid)
		{}
	}
	
	/// <summary>
	/// Writes the message followed by an empty string. The reader constructor reads that second
	/// string and discards it.
	/// </summary>
	internal class obshc : aczgz
	{
		private string message;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.ftdnt(message);
			writer.ftdnt("");
		}
		
		public obshc(zrlhz reader) : base(pxzqr.iaqti)
		{
			try
			{
				message = reader.cosdi();
				reader.cosdi();
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize bycpl message.", ex);
			}
		}
		
		public obshc(string p0) : base(pxzqr.iaqti)
		{
			message = p0;
		}
		
		public string hqxyk
		{
			get
			{
				return message;
			}
		}
	}
	
	/// <summary>
	/// Holds an algorithm name and a key blob. It shares pxzqr.nbkkv with xeigh and gpfpb, so the
	/// type alone does not tell these three apart.
	/// </summary>
	internal class jbcrd : aczgz
	{
		private string algorithm;
		
		private byte[] keyBlob;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.ftdnt(algorithm);
			writer.klxck(keyBlob);
		}
		
		public jbcrd(zrlhz reader) : base(pxzqr.nbkkv)
		{
			try
			{
				algorithm = reader.cosdi();
				keyBlob = reader.uxkda();
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize uxkdp message.", ex);
			}
		}
		
		public jbcrd(string p0, byte[] p1) : base(pxzqr.nbkkv)
		{
			algorithm = p0;
			keyBlob = p1;
		}
	}
	
	/// <summary>
	/// Carries one duniy, written as the blob from ibypv and rebuilt with duniy.prifi.
	/// </summary>
	internal class xeigh : aczgz
	{
		private duniy value;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.klxck(value.ibypv());
		}
		
		public xeigh(duniy p0) : base(pxzqr.nbkkv)
		{
			value = p0;
		}
		
		public xeigh(zrlhz reader) : base(pxzqr.nbkkv)
		{
			try
			{
				byte[] data = reader.uxkda();
				value = duniy.prifi(data);
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize twpyi message.", ex);
			}
		}
		
		public duniy lzfdx
		{
			get
			{
				return value;
			}
		}
	}
	
	/// <summary>
	/// Carries a single byte blob under pxzqr.ngoky, the same type yvmwe uses.
	/// </summary>
	internal class lanfz : aczgz
	{
		private byte[] data;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.klxck(data);
		}
		
		public lanfz(byte[] p0) : base(pxzqr.ngoky)
		{
			data = p0;
		}
		
		public lanfz(zrlhz reader) : base(pxzqr.ngoky)
		{
			try
			{
				data = reader.uxkda();
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize xzihp message.", ex);
			}
		}
		
		public byte[] fqorf
		{
			get
			{
				return data;
			}
		}
	}
	
	/// <summary>
	/// Carries a single byte blob under pxzqr.hqfgb.
	/// </summary>
	internal class czgaa : aczgz
	{
		private byte[] data;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.klxck(data);
		}
		
		public czgaa(byte[] p0) : base(pxzqr.hqfgb)
		{
			data = p0;
		}
		
		public czgaa(zrlhz reader) : base(pxzqr.hqfgb)
		{
			try
			{
				data = reader.uxkda();
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize kivtj message.", ex);
			}
		}
		
		public byte[] qmski
		{
			get
			{
				return data;
			}
		}
	}
	
	/// <summary>
	/// Prompt request: name, instruction, a language string, then a count followed by one prompt
	/// and echo flag per entry.
	/// </summary>
	internal class gpfpb : aczgz
	{
		private string name;
		
		private string instruction;
		
		private string language;
		
		private string[] prompts;
		
		private bool[] echoFlags;
		
		/// <summary>
		/// The stored language is never written; an empty string is sent in its place. A null
		/// prompt is sent as an empty string.
		/// </summary>
		protected override void rsgiv(zrlhz writer)
		{
			writer.ftdnt(name);
			writer.ftdnt(instruction);
			writer.ftdnt("");
			// The loop counts prompts, and echoFlags is indexed by the same i; this relies on the
			// constructor's check that both arrays have the same length.
			int count = prompts.Length;
			writer.yrynl((uint)count);
			for (int i = 0; i < count; i++)
			{
				string prompt = prompts[i];
				if (prompt == null)
				{
					prompt = "";
				}
				writer.ftdnt(prompt);
				writer.opghr(echoFlags[i]);
			}
		}
		
		public gpfpb(zrlhz reader) : base(pxzqr.nbkkv)
		{
			try
			{
				name = reader.cosdi();
				instruction = reader.cosdi();
				language = reader.cosdi();
				int count = reader.zpqvq();
				// Allows at most 255 prompts; a larger count throws before any array is allocated.
				if (count > 255)
				{
					throw new SshException(false, hkrjb.oijno, "Cannot deserialize keyboard-interactive request: too many prompts.");
				}
				prompts = new string[count];
				echoFlags = new bool[count];
				for (int i = 0; i < count; i++)
				{
					prompts[i] = reader.cosdi();
					echoFlags[i] = reader.cigbw();
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize cterg message.", ex);
			}
		}
		
		public gpfpb(string p0, string p1, string[] p2, bool[] p3) : base(pxzqr.nbkkv)
		{
			name = p0;
			instruction = p1;
			language = "";
			prompts = p2;
			echoFlags = p3;
			if (prompts.Length != echoFlags.Length)
			{
				throw new SshException(false, hkrjb.bgmgw, "Number of passwords and number of flags must match.");
			}
		}
		
		public string thlwl
		{
			get
			{
				return name;
			}
		}
		
		public string kgbmx
		{
			get
			{
				return instruction;
			}
		}
		
		public string[] zujqr
		{
			get
			{
				return prompts;
			}
		}
		
		public bool[] kcxja
		{
			get
			{
				return echoFlags;
			}
		}
	}
	
	/// <summary>
	/// String list written as a uint count followed by each string.
	/// </summary>
	internal class yvmwe : aczgz
	{
		private string[] values;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.yrynl((uint)values.Length);
			for (int i = 0; i < values.Length; i++)
			{
				writer.ftdnt(values[i]);
			}
		}
		
		/// <summary>
		/// Leaves values null; it is meant for subclasses that override rsgiv and do not use
		/// values.
		/// </summary>
		protected yvmwe() : base(pxzqr.ngoky)
		{}
		
		public yvmwe(zrlhz reader) : base(pxzqr.ngoky)
		{
			try
			{
				// Allows at most 255 strings; the check comes before allocation.
				int count = reader.zpqvq();
				if (count > 255)
				{
					throw new SshException(false, hkrjb.oijno, "Cannot deserialize keyboard-interactive response: too many responses.");
				}
				values = new string[count];
				for (int i = 0; i < count; i++)
				{
					values[i] = reader.cosdi();
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, hkrjb.oijno, "Failed to deserialize kneiz message.", ex);
			}
		}
		
		public yvmwe(params string[] p0) : base(pxzqr.ngoky)
		{
			values = p0;
		}
		
		public string[] ozayp
		{
			get
			{
				return values;
			}
		}
	}
	
	/// <summary>
	/// Single-response form: always writes a count of 1 and then its own value, ignoring the base
	/// list.
	/// </summary>
	internal class azfel : yvmwe
	{
		private string value;
		
		protected override void rsgiv(zrlhz writer)
		{
			writer.yrynl(1u);
			writer.ftdnt(value);
		}
		
		public azfel(string p0) : base()
		{
			value = p0;
		}
	}
	
	/// <summary>
	/// Holds the message type fixed at construction; subclasses write their body through rsfyq.
	/// </summary>
	internal abstract class kymns
	{
		private readonly pxzqr messageType;
		
		public abstract void rsfyq(zrlhz writer);
		
		public pxzqr fetjh
		{
			get
			{
				return messageType;
			}
		}
		
		public kymns(pxzqr p0)
		{
			messageType = p0;
		}
	}
}

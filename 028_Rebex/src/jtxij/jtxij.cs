using System.Runtime.CompilerServices;
using Rebex.Net;
using System.Diagnostics.CodeAnalysis;
using Debug = System.Diagnostics.Debug;
using System.Threading;
using System.Net.Sockets;
using Rebex.Net.Servers;
using System;
using Rebex.Net.Protocols.Ssh.Packets;
using System.ComponentModel;
using System.Text;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
namespace jtxij
{
	public abstract class ServerModuleHost : nktux, IDisposable, IAsyncDisposable
	{
		internal abstract IEnumerable<kosgd> GetSessions();
		protected ServerModuleHost(qsarj server)
		{
			this.server = server;
			modules = new jrwzd<ServerModule>();
			disposeState = NotDisposed;
		}
		internal bool HasModules
		{
			get
			{
				return modules.ypacv > 0;
			}
		}
		protected internal virtual void AddModule(ServerModule module)
		{
			modules.jadpb(module);
		}
		protected internal virtual bool RemoveModule(ServerModule module)
		{
			return modules.eqivy(module);
		}
		internal abstract void HandleConnection(Socket socket, EndPoint localEndPoint, EndPoint remoteEndPoint);
		internal virtual void HandleSocket(Socket socket)
		{
			HandleConnection(socket, socket.LocalEndPoint, socket.RemoteEndPoint);
		}
		void nktux.whbcc(Socket socket)
		{
			HandleSocket(socket);
		}
		/// <summary>
		/// Sockets given to Accept must be connected and in blocking mode; a non-blocking socket is
		/// rejected rather than switched.
		/// </summary>
		public void Accept(Socket socket)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (socket.Connected == false)
			{
				throw new ArgumentException("Socket not connected.", "socket");
			}
			if (socket.Blocking == false)
			{
				throw new ArgumentException("Socket is not blocking.", "socket");
			}
			HandleSocket(socket);
		}
		public void Accept(Socket socket, System.Net.EndPoint localEndPoint, System.Net.EndPoint remoteEndPoint)
		{
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (socket.Connected == false)
			{
				throw new ArgumentException("Socket not connected.", "socket");
			}
			if (socket.Blocking == false)
			{
				throw new ArgumentException("Socket is not blocking.", "socket");
			}
			// Null end points fall back to the socket's own addresses, so callers may pass null to
			// keep them.
			localEndPoint = localEndPoint ?? socket.LocalEndPoint;
			remoteEndPoint = remoteEndPoint ?? socket.RemoteEndPoint;
			HandleConnection(socket, localEndPoint, remoteEndPoint);
		}
		internal abstract void HandleStream(tutmq stream, object state, EndPoint localEndPoint, EndPoint remoteEndPoint);
		/// <summary>
		/// Stream connections carry no socket, so the end points and state are passed through as
		/// given, even when null.
		/// </summary>
		public void AcceptStream(System.IO.Stream stream, object state, System.Net.EndPoint localEndPoint, System.Net.EndPoint remoteEndPoint)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			// Wraps the plain stream in the type HandleStream expects.
			var wrapper = new ytmiv(stream);
			HandleStream(wrapper, state, localEndPoint, remoteEndPoint);
		}
		void nktux.ivmre(ihtss level, string message, Exception error)
		{
			// With an exception the message goes through a format string, so message and error are
			// formatted as arguments and braces in the message are not parsed.
			if (error != null)
			{
				server.exxhu(level, GetType(), 0, "{0} Exception: {1}", message, error);
			}
			else
			{
				server.xpknb(level, GetType(), 0, message);
			}
		}
		/// <summary>
		/// Cached completed task shared by every host that does not support tunnels, so a refused
		/// open costs no allocation.
		/// </summary>
		private static readonly System.Threading.Tasks.Task<vyxid<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, rwebi>> prohibitedOpenResult = fuayz.rnumd<vyxid<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, rwebi>>(new vyxid<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, rwebi>(Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED));
		System.Threading.Tasks.ValueTask nktux.rqbvq(Socket socket)
		{
			return HandleSocketAsync(socket);
		}
		/// <summary>
		/// The awaited call comes first so the blocking HandleSocket runs after the caller has been
		/// released, not on the caller's own stack.
		/// </summary>
		internal async System.Threading.Tasks.ValueTask HandleSocketAsync(Socket socket)
		{
			await fuayz.fsasi();
			HandleSocket(socket);
		}
		/// <summary>
		/// The base host supports no subsystems, forwarding or tunnels; each of these members
		/// refuses by default and hosts override the ones they support.
		/// </summary>
		internal virtual rwebi CreateSubsystem(yptjq user, kosgd session, string subsystemName, out string errorMessage)
		{
			errorMessage = "Subsystems not supported.";
			return null;
		}
		internal virtual bool IsForwardingAllowed(yptjq user, kosgd session, string host, int port)
		{
			return false;
		}
		internal virtual bool TryStartForwarding(yptjq user, kosgd session, Socket listener, out int port)
		{
			// port is 0 whenever forwarding was not started.
			port = 0;
			return false;
		}
		internal virtual void OnForwardingCancelled(kosgd session, EndPoint endPoint, int port)
		{
		}
		internal virtual bxqry CreateForwardedChannel(kosgd session, Socket socket, int port)
		{
			return null;
		}
		internal virtual System.Threading.Tasks.Task<bool> TryForwardAsync(yptjq user, kosgd session, string host, int port, Func<rwebi, System.Threading.Tasks.Task> callback)
		{
			return fuayz.dfxvz;
		}
		internal virtual System.Threading.Tasks.Task<vyxid<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, rwebi>> OpenTunnelAsync(yptjq user, kosgd session, string host, int port)
		{
			return prohibitedOpenResult;
		}
		internal abstract System.Threading.Tasks.Task StopAsync();
		internal virtual void Unregister()
		{
			server.ihzud(this);
		}
		public void Dispose()
		{
			// Dispose and DisposeAsync share one counter: only the call that moves it from 0 to 1
			// does the work, and every later call of either method returns at once, so
			// unregistering and stopping run at most once even when both are called or called from
			// several threads.
			if (Interlocked.Increment(ref disposeState) != Disposed)
			{
				return;
			}
			GC.SuppressFinalize(this);
			// Synchronous disposal only unregisters from the server; it does not call StopAsync,
			// so sessions are stopped only by DisposeAsync.
			Unregister();
		}
		public async System.Threading.Tasks.ValueTask DisposeAsync()
		{
			if (Interlocked.Increment(ref disposeState) != Disposed)
			{
				return;
			}
			// Stop first, then unregister through Dispose(true); with disposing true the base
			// Dispose(bool) unregisters from the server.
			await DisposeAsyncCore().ConfigureAwait(false);
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual async System.Threading.Tasks.ValueTask DisposeAsyncCore()
		{
			await StopAsync().ConfigureAwait(false);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Unregister();
			}
		}
		/// <summary>
		/// Compiled only in DEBUG builds; release callers get no disposed check.
		/// </summary>
		[Conditional("DEBUG")]
		internal void CheckDisposed()
		{
			// Uses >= because the counter keeps climbing with each extra Dispose or DisposeAsync
			// call.
			if (disposeState >= Disposed)
			{
				throw new ObjectDisposedException("ServerModuleHost");
			}
		}
		private const int Disposed = 1;
		private const int NotDisposed = 0;
		private readonly qsarj server;
		private readonly jrwzd<ServerModule> modules;
		private int disposeState;
	}
	// ServerModule, SubsystemModule and ServerSettings are built from Rebex/Net/Servers/Core/ServerModule.cs.
	public abstract partial class SubsystemModule
	{
		internal static ixzgx GetUserKind(odrqs context)
		{
			// A context whose user object is not of the account type counts as the fallback kind.
			ejuze account = context.hptnv as ejuze;
			if (account == null)
			{
				return ixzgx.ginkw;
			}
			return account.pjyly;
		}
		[Obsolete("This method is no longer supported.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public System.IO.Stream OpenStream(ambmh server, ejuze user, string command = null, string arguments = null)
		{
			throw new NotSupportedException();
		}
	}
	internal class ModuleContext : odrqs
	{
		public int Id
		{
			get
			{
				return id;
			}
		}
		public ModuleContext(qsarj server, ServerModule module, ServerModuleHost host, kosgd session, yptjq user)
		{
			// Ids come from one static counter shared by all contexts, starting at 1, and stay
			// unique across threads through Interlocked.
			id = NextId();
			this.server = server as ambmh;
			this.module = module;
			this.host = host;
			this.session = session;
			account = ejuze.lkbwv(user);
			userName = user.ogjug;
			userHome = user.zamyx;
			// Without a file server the context falls back to UTF-8 and has no log writer, so
			// logging is silently skipped.
			if (this.server != null)
			{
				encoding = this.server.rqxwc(module);
				logWriter = this.server.nbuok;
			}
			else
			{
				encoding = Encoding.UTF8;
			}
		}
		public static int NextId()
		{
			return Interlocked.Increment(ref lastId);
		}
		T odrqs.nadfm<T>(hipmg key, T defaultValue)
		{
			T result = defaultValue;
			// Only string settings are looked up; for any other T, or without a file server, the
			// default value is returned.
			if (server != null && typeof(T) == typeof(string))
			{
				string text = server.iiuci(key);
				if (text != null)
				{
					result = (T)((object)text);
				}
			}
			return result;
		}
		rtrkg odrqs.frjzb()
		{
			if (server == null)
			{
				return null;
			}
			return account.usmjx(server, session, this);
		}
		string odrqs.ljigc()
		{
			return account.gqcvv();
		}
		string odrqs.yscgf
		{
			get
			{
				return userName;
			}
		}
		string odrqs.yrpey
		{
			get
			{
				return userHome;
			}
		}
		object odrqs.hptnv
		{
			get
			{
				return account.rwfxg();
			}
		}
		int odrqs.dbvay
		{
			get
			{
				// These settings properties assume a file server is present and throw a
				// NullReferenceException when the server was not one.
				return server.agtrd.wvnbf;
			}
		}
		int odrqs.eebqr
		{
			get
			{
				return server.agtrd.cmjfq;
			}
		}
		int odrqs.dtazu
		{
			get
			{
				return server.agtrd.iefdc;
			}
		}
		bool odrqs.kmocn
		{
			get
			{
				return server.agtrd.dqidg;
			}
		}
		int odrqs.dycip
		{
			get
			{
				return server.agtrd.kmrxs;
			}
		}
		int odrqs.vsumc
		{
			get
			{
				return server.agtrd.viqsp;
			}
		}
		int odrqs.tldkh
		{
			get
			{
				return server.agtrd.scuum;
			}
		}
		ihtss odrqs.igoou
		{
			get
			{
				return server.agtrd.zvpnz;
			}
		}
		bool odrqs.dzqoi(camkf channel, otoob kind, string path, cbwjd mode, out int status, out otfsx handle)
		{
			status = 0;
			handle = null;
			if (server == null)
			{
				return false;
			}
			yptjq owner = account.rwfxg();
			umesi request = new umesi(owner, path, mode, session, kind, channel.mxlxj);
			// When the server rejects the request, status stays 0 and handle stays null.
			if (server.bykbu(session, request) == false)
			{
				return false;
			}
			status = request.rwisy;
			// A stream from the request yields a handle and success; otherwise the request's own
			// result flag decides.
			if (request.wdgga != null)
			{
				handle = new ejnbn(owner, channel, path, request.rksxs, request.wdgga);
				return true;
			}
			return request.dpjle;
		}
		Encoding odrqs.ipsjf()
		{
			return encoding;
		}
		void odrqs.jlmrn(fgrsm source, Exception error)
		{
			server.cufpu(session, module.GetType(), error);
		}
		bool odrqs.mmfwv(ihtss level)
		{
			// A message is written only when its level is at or above the writer's threshold; each
			// overload checks before formatting so dropped messages cost no formatting.
			return logWriter != null && logWriter.fsyqx <= level;
		}
		void odrqs.ujbhr(ihtss level, string message)
		{
			if (logWriter != null && logWriter.fsyqx <= level)
			{
				logWriter.pullp(level, module.GetType(), session.kmlha, module.Name, message);
			}
		}
		void odrqs.weuld(ihtss level, string format, object arg0)
		{
			if (logWriter != null && logWriter.fsyqx <= level)
			{
				logWriter.pullp(level, module.GetType(), session.kmlha, module.Name, abhua.fqzjm(format, arg0));
			}
		}
		void odrqs.wmpwr(ihtss level, string format, object arg0, object arg1)
		{
			if (logWriter != null && logWriter.fsyqx <= level)
			{
				logWriter.pullp(level, module.GetType(), session.kmlha, module.Name, abhua.ayvxj(format, arg0, arg1));
			}
		}
		void odrqs.sdcyj(ihtss level, string format, object arg0, object arg1, object arg2)
		{
			if (logWriter != null && logWriter.fsyqx <= level)
			{
				logWriter.pullp(level, module.GetType(), session.kmlha, module.Name, abhua.upyct(format, arg0, arg1, arg2));
			}
		}
		void odrqs.glxtt(ihtss level, string format, params object[] args)
		{
			if (logWriter != null && logWriter.fsyqx <= level)
			{
				logWriter.pullp(level, module.GetType(), session.kmlha, module.Name, abhua.hnthc(format, args));
			}
		}
		private readonly string userName;
		private readonly string userHome;
		private readonly ambmh server;
		private readonly ServerModule module;
		private readonly ServerModuleHost host;
		private readonly kosgd session;
		private readonly ejuze account;
		private readonly Encoding encoding;
		private readonly int id;
		private readonly wmlyu logWriter;
		private static int lastId;
	}
	public abstract class UserCollection<TUser> : ICollection<TUser>, IEnumerable<TUser>, IEnumerable where TUser : yptjq
	{
		/// <summary>
		/// The dictionary is shared with the caller, not copied; changes through either side are
		/// seen by both.
		/// </summary>
		internal UserCollection(IDictionary<string, yptjq> users)
		{
			this.users = users;
		}
		public void Add(TUser user)
		{
			if ((object)user == null)
			{
				throw new ArgumentNullException("user");
			}
			// Names must be unique; a duplicate throws instead of replacing the stored user.
			if (users.ContainsKey(user.ogjug))
			{
				throw new InvalidOperationException("The user with specified name already exists.");
			}
			users.Add(user.ogjug, user);
		}
		public void Clear()
		{
			users.Clear();
		}
		public TUser this[string userName]
		{
			get
			{
				yptjq stored;
				users.TryGetValue(userName, out stored);
				// An unknown name gives null rather than throwing.
				if (stored == null)
				{
					return default(TUser);
				}
				// Stored users that are not already of type TUser are wrapped on every read, so
				// two reads may return different wrapper objects.
				TUser user = (object)stored as TUser;
				if ((object)user == null)
				{
					user = Wrap(stored);
				}
				return user;
			}
		}
		internal abstract TUser Wrap(yptjq user);
		public bool Contains(string userName)
		{
			if (userName == null)
			{
				return false;
			}
			return users.ContainsKey(userName);
		}
		public bool Contains(TUser user)
		{
			if ((object)user == null)
			{
				return false;
			}
			yptjq stored;
			if (users.TryGetValue(user.ogjug, out stored) == false)
			{
				return false;
			}
			// Membership needs the same underlying object, not just the same name; a different
			// user with an equal name is not contained.
			if ((object)user.rwfxg() == stored)
			{
				return true;
			}
			return false;
		}
		void ICollection<TUser>.CopyTo(TUser[] array, int arrayIndex)
		{
			// Each stored user is wrapped as the enumerator does, so the array holds only TUser
			// objects.
			foreach (TUser user in this)
			{
				array[arrayIndex++] = user;
			}
		}
		public int Count
		{
			get
			{
				return users.Count;
			}
		}
		bool ICollection<TUser>.IsReadOnly
		{
			get
			{
				return false;
			}
		}
		public bool Remove(string userName)
		{
			if (userName == null)
			{
				// Unlike Contains, removing by a null name throws.
				throw new ArgumentNullException("userName");
			}
			return users.Remove(userName);
		}
		public bool Remove(TUser user)
		{
			if ((object)user == null)
			{
				throw new ArgumentNullException("user");
			}
			yptjq stored;
			if (users.TryGetValue(user.ogjug, out stored) == false)
			{
				return false;
			}
			// A user whose underlying object is not the stored one is not removed, even when the
			// names match.
			if ((object)user.rwfxg() != stored)
			{
				return false;
			}
			users.Remove(user.ogjug);
			return true;
		}
		public IEnumerator<TUser> GetEnumerator()
		{
			return new Enumerator(this);
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		private readonly IDictionary<string, yptjq> users;
		private class Enumerator : IEnumerator<TUser>, IEnumerator, IDisposable
		{
			public Enumerator(UserCollection<TUser> owner)
			{
				this.owner = owner;
				inner = this.owner.users.Values.GetEnumerator();
			}
			TUser IEnumerator<TUser>.Current
			{
				get
				{
					TUser user = inner.Current as TUser;
					if ((object)user == null)
					{
						user = owner.Wrap(inner.Current);
					}
					return user;
				}
			}
			void IDisposable.Dispose()
			{
				inner.Dispose();
			}
			object IEnumerator.Current
			{
				get
				{
					// The non-generic Current returns the stored object unwrapped, unlike the
					// generic one.
					return inner.Current;
				}
			}
			bool IEnumerator.MoveNext()
			{
				return inner.MoveNext();
			}
			void IEnumerator.Reset()
			{
				inner.Reset();
			}
			private readonly UserCollection<TUser> owner;
			private readonly IEnumerator<yptjq> inner;
		}
	}
}

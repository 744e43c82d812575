/*
 * Drives an SSH client session from synchronous calls. eofzs opens the TCP connection, builds the
 * transport, key exchange and ClientSession, and hands the session's start task to grbml.ahzjx.
 * hjfgl runs a password service on the same session and hands over its end task. ClientSession
 * turns base-class callbacks into those two tasks through TaskCompletionSource objects.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

using tvxml;

namespace tvxml
{
	/// <summary>
	/// Blocking wrapper over an asynchronous client session: connect, then authenticate by
	/// password; the session is only created by eofzs, so hjfgl needs it first, and Dispose
	/// without it does nothing.
	/// </summary>
	internal class rwibp : qoyxz, IDisposable
	{
		public sswwp prhcw
		{
			get { return options_; }
			// Assigning null installs new default options, so options_ is never null.
			set { options_ = (value ?? new sswwp()); }
		}

		public override bool hwvgt
		{
			get { return is_connected_; }
		}

		public override bool mkxer
		{
			get { return is_authenticated_; }
		}

		public qkawy wlabo
		{
			get
			{
				if (session_ == null)
					return null;

				return session_.yxany;
			}
		}

		public rwibp()
		{
			options_ = new sswwp();
		}

		public void eofzs(string host, int port)
		{
			// When iynbm returns null, the endpoint is built from pzmlp(host) instead.
			var endpoint = kimzl.iynbm(host, port);
			if (endpoint is null)
				endpoint = kimzl.promm(kimzl.pzmlp(host), port);

			jpoyj.zecuc(vmzxg, fqkvi.Debug, "SSH", "Connecting to: {0}", endpoint);
			var socket = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			socket.Connect(endpoint);

			// Set right after the socket connects, before the session is built.
			is_connected_ = true;

			transport_ = new rtjch(options_);
			kex_ = new yhtci();
			// lijqg serves as both buffer sizes, since the constructor passes rxbuffsize twice to
			// the base.
			session_ = new ClientSession(socket, lijqg, transport_, kex_, options_)
			{
				kniuw = vmzxg
			};

			grbml.ahzjx(session_.wmsln());
			grbml.ahzjx(session_.StartTask);
		}

		public void hjfgl(string username, string password)
		{
			var service = new nuvub(session_, kex_.lrfla, new PasswordCredentials(username, password));
			grbml.ahzjx(session_.iosca(service));
			grbml.ahzjx(session_.EndTask);

			// Reached only if neither call above throws.
			is_authenticated_ = true;
		}

		public void Dispose()
		{
			if (session_ == null)
				return;

			grbml.ahzjx(session_.DisposeAsync().AsTask());
		}

		private ClientSession session_;
		private afkym transport_;
		private wsieb kex_;
		private bool is_connected_;
		private bool is_authenticated_;
		private sswwp options_;

		private class ClientSession : ynypc
		{
			public ClientSession(Socket socket,
				int rxbuffsize,
				afkym trans,
				wsieb kex,
				sswwp options) :
				base(new lnvaz(socket), socket.LocalEndPoint, socket.RemoteEndPoint, typeof(rwibp), rxbuffsize, rxbuffsize, trans, kex, options)
			{
				start_tcs_ = new TaskCompletionSource<object>();
				end_tcs_ = new TaskCompletionSource<object>();
			}

			internal override fopdo rrzgd()
			{
				// Try calls leave an already-completed task untouched, so repeated or late
				// callbacks do nothing.
				start_tcs_.TrySetResult(null);

				return null;
			}

			protected override void evlrd()
			{
				base.evlrd();

				// successful completion
				end_tcs_.TrySetResult(null);
			}

			protected override void qnaza(Exception exc)
			{
				base.qnaza(exc);

				// connection was aborted
				if (exc == null)
				{
					start_tcs_.TrySetCanceled();
					end_tcs_.TrySetCanceled();
				}
				else
				{
					start_tcs_.TrySetException(exc);
					end_tcs_.TrySetException(exc);
				}
			}

			public Task StartTask
			{
				get { return start_tcs_.Task; }
			}

			public Task EndTask
			{
				get { return end_tcs_.Task; }
			}

			private readonly TaskCompletionSource<object> start_tcs_;
			private readonly TaskCompletionSource<object> end_tcs_;
		}

		private class PasswordCredentials : urkwg
		{
			public string aphhm
			{
				get { return username_; }
			}

			public puflg iqxok()
			{
				// Supplies no key, only the password returned by dofco.
				return null;
			}

			public string dofco()
			{
				return password_;
			}

			public PasswordCredentials(string username, string password)
			{
				username_ = username;
				password_ = password;
			}

			private string username_;
			private string password_;
		}
	}
}

/*
 * Opens a TCP connection to an SSH server and then signs in with a user name and password,
 * exposing each state as a flag. axoss resolves the endpoint, connects a socket and wraps it in
 * the nested cogxl connection built from the shared settings, then hands its start task and
 * handshake task to crnfj.kjvtl. akyiq needs the connection and auth services that axoss creates,
 * so it must come after it. cogxl turns the base connection's callbacks into the handshake and
 * authentication tasks.
 */
using Rebex;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace ntcst
{
	internal class dtcnx : ffwah, IDisposable
	{
		public isytl hovxo
		{
			get
			{
				return settings;
			}
			set
			{
				// A null assignment is replaced with a fresh default isytl, so settings is never
				// null.
				settings = (value ?? new isytl());
			}
		}

		public override bool fyjtf
		{
			get
			{
				return isConnected;
			}
		}

		public override bool yykqc
		{
			get
			{
				return isAuthenticated;
			}
		}

		public qddlh qlivv
		{
			get
			{
				if (connection == null)
				{
					// Null until axoss has created the connection.
					return null;
				}
				return connection.ptvmm;
			}
		}

		public dtcnx()
		{
			settings = new isytl();
		}

		public void axoss(string host, int port)
		{
			IPEndPoint ipendPoint = oxbjx.lgssw(host, port);
			// When oxbjx.lgssw yields no endpoint, host is first passed through oxbjx.ajhvk and
			// the result is paired with port by oxbjx.ftmpv.
			if (ipendPoint == null)
			{
				ipendPoint = oxbjx.ftmpv(oxbjx.ajhvk(host), port);
			}
			suqze.ztqke(ohewm, wktdp.Info, "SSH", "Connecting to: {0}", ipendPoint);
			Socket socket = new Socket(ipendPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			socket.Connect(ipendPoint);
			// Set once the TCP connect succeeds, before the handshake task is handed over below.
			isConnected = true;
			transportServices = new vjcvv(settings);
			authServices = new kuzoj();
			connection = new dtcnx.cogxl(socket, lqkan, transportServices, authServices, settings);
			connection.tvafx = ohewm;
			crnfj.kjvtl(connection.jptkr());
			crnfj.kjvtl(connection.nhwey);
		}

		public void akyiq(string userName, string password)
		{
			hrsup request = new hrsup(connection, authServices.haikc, new dtcnx.ijlpo(userName, password));
			crnfj.kjvtl(connection.ekdur(request));
			crnfj.kjvtl(connection.xpqum);
			isAuthenticated = true;
		}

		public void Dispose()
		{
			if (connection != null)
			{
				// Only a connection made by axoss is disposed; its asynchronous disposal is handed
				// to crnfj.kjvtl as a task.
				crnfj.kjvtl(connection.DisposeAsync().AsTask());
			}
		}

		private dtcnx.cogxl connection;

		private dkxpu transportServices;

		private eydsb authServices;

		private bool isConnected;

		private bool isAuthenticated;

		private isytl settings;

		private class cogxl : mijmn
		{
			public cogxl(Socket socket, int bufferSize, dkxpu transportServices, eydsb authServices, isytl settings) : base(new kjnay(socket), socket.LocalEndPoint, socket.RemoteEndPoint, typeof(dtcnx), bufferSize, bufferSize, transportServices, authServices, settings)
			{
				handshakeCompleted = new TaskCompletionSource<object>();
				authenticationCompleted = new TaskCompletionSource<object>();
			}

			internal override lbqsj yzagx()
			{
				// The Try form makes any later call a no-op once the task has completed.
				handshakeCompleted.TrySetResult(null);
				return null;
			}

			protected override void hgkoa()
			{
				base.hgkoa();
				authenticationCompleted.TrySetResult(null);
			}

			protected override void dqlls(Exception error)
			{
				base.dqlls(error);
				// A null error marks a close without failure, so both tasks are cancelled rather
				// than faulted; tasks already completed stay as they are.
				if (error == null)
				{
					handshakeCompleted.TrySetCanceled();
					authenticationCompleted.TrySetCanceled();
					return;
				}
				handshakeCompleted.TrySetException(error);
				authenticationCompleted.TrySetException(error);
			}

			public Task nhwey
			{
				get
				{
					return handshakeCompleted.Task;
				}
			}

			public Task xpqum
			{
				get
				{
					return authenticationCompleted.Task;
				}
			}

			private readonly TaskCompletionSource<object> handshakeCompleted = null;

			private readonly TaskCompletionSource<object> authenticationCompleted = null;
		}

		/// <summary>
		/// Credentials for akyiq: ffmlg supplies null and fvgwe returns the stored password.
		/// </summary>
		private class ijlpo : txgem
		{
			public string dizpi
			{
				get
				{
					return userName;
				}
			}

			public umpmj ffmlg()
			{
				return null;
			}

			public string fvgwe()
			{
				return password;
			}

			public ijlpo(string userName, string password)
			{
				this.userName = userName;
				this.password = password;
			}

			private string userName;

			private string password;
		}
	}
}

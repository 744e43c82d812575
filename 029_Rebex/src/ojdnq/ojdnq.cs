/*
 * Provides a write-only stream that pushes bytes through a sender for one stream id, a blocking
 * password-based SSH client over a TCP socket, and holders for native declarations and constants.
 * The stream allows one write at a time through a try-set flag. Closing cancels the shared token,
 * waits for or blocks any running write, may send an end-of-stream through the sender, and then
 * runs a close handler. The client's sygsb must run before keeod, because keeod uses the session
 * that sygsb creates.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace ojdnq
{
	/// <summary>
	/// Every read, seek, length and position member throws NotSupportedException, and writes go to
	/// sender.qucck tagged with streamId. The state these members share is the cancellation source,
	/// the writeLock flag held for the length of one write, and the completion task that gpifw
	/// waits on.
	/// </summary>
	internal sealed class rltno : rhzrj, cirpg, udiqs
	{
		public const mgmcp owmay = mgmcp.zxfey;
		private const string WriteInProgressMessage = "Another Write/Send operation in progress.";

		private readonly dhsum sender;
		private readonly mgmcp closeMode;
		private readonly int streamId;

		private readonly System.Threading.CancellationTokenSource cancellation;

		/// <summary>
		/// Gate for the end-of-stream send in gpifw. When the caller passes none, the constructor
		/// creates one and sets it with uzsxl.
		/// </summary>
		private readonly zovtv eofFlag;

		private mefym closeHandler;
		/// <summary>
		/// Completed with bkmuu.jgugi in one of two ways: by gpifw when it takes writeLock itself,
		/// or by a write that finishes after cancellation. qicti exposes its task.
		/// </summary>
		private readonly pbqfq<bkmuu> completion;
		private readonly zovtv writeLock;

		public rltno(dhsum sender, mefym closeHandler = null, zovtv eofFlag = null, mgmcp closeMode = mgmcp.zxfey, int streamId = -1)
		{
			if (null == sender)
			{
				throw new System.ArgumentNullException("sender");
			}
			this.sender = sender;
			this.closeHandler = closeHandler;
			this.closeMode = closeMode;
			this.streamId = streamId;
			this.cancellation = new System.Threading.CancellationTokenSource();
			this.eofFlag = eofFlag ?? new zovtv();
			// Tests the parameter rather than the field, so a flag supplied by the caller keeps
			// whatever state it already has.
			if (eofFlag == null)
			{
				this.eofFlag.uzsxl();
			}
			this.completion = new pbqfq<bkmuu>();
			this.writeLock = new zovtv();
		}

		public System.Threading.Tasks.Task qicti
		{
			get
			{
				return this.completion.qomox;
			}
		}

		public override async System.Threading.Tasks.Task WriteAsync(byte[] buffer, int offset, int count, System.Threading.CancellationToken cancellationToken)
		{
			this.moeol();
			oojdm<byte> data = new oojdm<byte>(buffer, "buffer", offset, "offset", count, "count");
			await this.WriteCoreAsync(data, cancellationToken).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns buffer.Count because WriteCoreAsync either hands over every byte or throws.
		/// </summary>
		async System.Threading.Tasks.Task<int> cirpg.dwmpw(System.ArraySegment<byte> buffer)
		{
			this.moeol();
			await this.WriteCoreAsync((oojdm<byte>)buffer, System.Threading.CancellationToken.None).ConfigureAwait(false);
			return buffer.Count;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.moeol();
			oojdm<byte> data = new oojdm<byte>(buffer, "buffer", offset, "offset", count, "count");
			// Runs the same core write with no caller token, so only the stream's own cancellation
			// can stop it.
			byflr.jaorp(this.WriteCoreAsync(data, System.Threading.CancellationToken.None).AsTask());
		}

		public override System.IAsyncResult BeginWrite(byte[] buffer, int offset, int count, System.AsyncCallback callback, object state)
		{
			// moeol is not called here because WriteAsync calls it, and being async, WriteAsync
			// puts any such exception into the task that EndWrite observes.
			System.Threading.Tasks.Task task = this.WriteAsync(buffer, offset, count, System.Threading.CancellationToken.None);
			return dfutj.pnqea(callback, state, task);
		}

		public override void EndWrite(System.IAsyncResult asyncResult)
		{
			this.moeol();
			dfutj.ttydw(asyncResult);
		}

		/// <summary>
		/// Writes are passed straight to the sender and nothing is buffered here, so flushing has
		/// nothing to push.
		/// </summary>
		public override void Flush()
		{
			this.moeol();
		}

		public override System.Threading.Tasks.Task FlushAsync(System.Threading.CancellationToken cancellationToken)
		{
			this.moeol();
			cancellationToken.ThrowIfCancellationRequested();
			this.cancellation.Token.ThrowIfCancellationRequested();
			return uzxsu.ticcv;
		}

		async System.Threading.Tasks.Task cirpg.lixfj()
		{
			this.moeol();
			await this.gpifw().ConfigureAwait(false);
		}

		/// <summary>
		/// Calls gpifw first so no write is still using the sender. It then runs the close handler
		/// if rmcne.oaccr allows it for closeMode, swallowing the handler's failures so that
		/// closing still completes.
		/// </summary>
		protected override async System.Threading.Tasks.Task<bool> ukzxe()
		{
			await this.gpifw().ConfigureAwait(false);
			if (rmcne.oaccr(this.closeMode) && this.closeHandler != null)
			{
				try
				{
					await this.closeHandler.jigke(this).ConfigureAwait(false);
				}
				catch (System.Exception)
				{
				}
			}

			this.closeHandler = null;
			this.cancellation.Dispose();
			return true;
		}

		/// <summary>
		/// Synchronous counterpart of ukzxe that takes the same steps in the same order, with each
		/// task passed to byflr.jaorp.
		/// </summary>
		protected override void dnqpl()
		{
			byflr.jaorp(this.gpifw());
			if (rmcne.oaccr(this.closeMode) && this.closeHandler != null)
			{
				try
				{
					byflr.jaorp(this.closeHandler.jigke(this));
				}
				catch (System.Exception)
				{
				}
			}

			this.closeHandler = null;
			this.cancellation.Dispose();
		}

		public override bool CanRead
		{
			get
			{
				return false;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override long Length
		{
			get
			{
				throw new System.NotSupportedException();
			}
		}

		public override long Position
		{
			get
			{
				throw new System.NotSupportedException();
			}

			set
			{
				throw new System.NotSupportedException();
			}
		}

		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			throw new System.NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new System.NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			throw new System.NotSupportedException();
		}

		public override System.Threading.Tasks.Task<int> ReadAsync(byte[] buffer, int offset, int count, System.Threading.CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		public override System.IAsyncResult BeginRead(byte[] buffer, int offset, int count, System.AsyncCallback callback, object state)
		{
			throw new System.NotSupportedException();
		}

		public override int EndRead(System.IAsyncResult asyncResult)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Cancelling first makes a running write see cancellation at its next token check, and
		/// that write then completes completion in its finally block.
		/// </summary>
		public async System.Threading.Tasks.Task gpifw()
		{
			this.cancellation.Cancel();
			if (!this.completion.qomox.IsCompleted)
			{
				// If uzsxl succeeds, no write is running; gpifw keeps the flag, so later writes
				// throw InvalidOperationException, and completes the task itself. Otherwise it
				// waits for the running write to finish.
				if (this.writeLock.uzsxl())
				{
					this.completion.unqcu(bkmuu.jgugi);
				}
				else
				{
					await this.completion.qomox.ConfigureAwait(false);
				}
			}
			// Because of short-circuit evaluation, iiyra runs only after the closeMode and wkacs
			// checks pass, and the end of stream is sent only when it returns true. Errors from
			// yxehf are ignored.
			if (rmcne.dshww(this.closeMode) && this.eofFlag.wkacs && this.eofFlag.iiyra())
			{
				try
				{
					await this.sender.yxehf().ConfigureAwait(false);
				}
				catch
				{
					// ignored
				}
			}
		}

		/// <summary>
		/// Loops because qucck may take fewer bytes than offered. For example, with 250 bytes and a
		/// first return of 100, ukudl(100) leaves 150 for the next pass, and the loop ends when
		/// kyugt is true.
		/// </summary>
		private async System.Threading.Tasks.ValueTask WriteCoreAsync(oojdm<byte> data, System.Threading.CancellationToken cancellationToken)
		{
			// Fails while another write holds the flag, and also once gpifw has taken it.
			if (false == this.writeLock.uzsxl())
			{
				throw new System.InvalidOperationException(WriteInProgressMessage);
			}

			// Starts as the shared source. A linked source is built only when the caller's token
			// can fire, and the finally block disposes only that linked one, found by comparing it
			// with the field.
			System.Threading.CancellationTokenSource source = this.cancellation;
			try
			{
				source.Token.ThrowIfCancellationRequested();
				cancellationToken.ThrowIfCancellationRequested();
				if (cancellationToken.CanBeCanceled)
				{
					source = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(source.Token, cancellationToken);
				}

				System.Threading.CancellationToken token = source.Token;
				try
				{
					while (!data.kyugt)
					{
						token.ThrowIfCancellationRequested();
						int sent = await this.sender.qucck(this.streamId, data, token).ConfigureAwait(false);
						// A zero return means the channel is gone; looping on would make no
						// progress.
						if (0 == sent)
						{
							throw new System.ObjectDisposedException("SshChannelWriteStream");
						}

						data = data.ukudl(sent);
					}
				}
				catch (System.OperationCanceledException)
				{
					// Cancellation from either token surfaces as ObjectDisposedException, so
					// callers see a closed stream.
					throw new System.ObjectDisposedException("SshChannelWriteStream");
				}
				catch (System.Exception error)
				{
					// Lets ObjectDisposedException through, including the one thrown for a zero
					// return. Any other exception is wrapped in IOException, with the original
					// kept as the inner exception.
					if (error is System.ObjectDisposedException)
					{
						throw;
					}

					throw new System.IO.IOException(error.Message, error);
				}
			}
			finally
			{
				if (this.cancellation != source)
				{
					source.Dispose();
				}

				// Releases the flag before checking cancellation, so a gpifw waiting on completion
				// resumes once this write has stopped.
				this.writeLock.iiyra();
				if (this.cancellation.IsCancellationRequested)
				{
					this.completion.unqcu(bkmuu.jgugi);
				}
			}
		}
	}

	/// <summary>
	/// sygsb connects and waits for the handshake, and keeod authenticates with a user name and
	/// password. Both block on Session tasks through byflr.pylcq.
	/// </summary>
	internal class xkdit : odogs
	{
		private xkdit.Session connection;
		private khitb verifier;
		private apanx authenticator;

		private bool connected;
		private bool authenticated;

		private uhrhc settings;

		public uhrhc lzcup
		{
			get
			{
				return this.settings;
			}
			set
			{
				// A null is replaced with fresh defaults. Assigning a new object later does not
				// reach an existing session, which keeps the object it was given.
				this.settings = value ?? new uhrhc();
			}
		}

		public override bool qfacq
		{
			get
			{
				return this.connected;
			}
		}

		public override bool vyfvs
		{
			get
			{
				return this.authenticated;
			}
		}

		public ppcqt cmqig
		{
			get
			{
				if (this.connection == null)
				{
					return null;
				}

				return this.connection.toevi;
			}
		}

		public xkdit()
		{
			this.settings = new uhrhc();
		}

		public void sygsb(string host, int port)
		{
			// zejiz is tried first, and when it returns null the host goes through ibhym and sskzb
			// instead.
			System.Net.IPEndPoint endPoint = xygsa.zejiz(host, port);
			if (endPoint == null)
			{
				endPoint = xygsa.sskzb(xygsa.ibhym(host), port);
			}

			roede.tnxys(this.wpdiq, vpwxl.zqisu, "SSH", "Connecting to: {0}", endPoint);
			System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(endPoint.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
			socket.Connect(endPoint);
			// Set as soon as the TCP connect succeeds, before the handshake below has finished or
			// failed.
			this.connected = true;
			this.verifier = new ppbli(this.settings);
			this.authenticator = new hqfgh();
			// kqcah is passed as both timeouts of the session.
			this.connection = new xkdit.Session(socket, this.kqcah, this.verifier, this.authenticator, this.settings);
			this.connection.qsefa = this.wpdiq;
			// fxfdx starts the session, and waiting on Connected blocks until okxcs completes it
			// or zlwwp faults or cancels it.
			byflr.pylcq(this.connection.fxfdx());
			byflr.pylcq(this.connection.Connected);
		}

		public void keeod(string userName, string password)
		{
			// Uses connection, so sygsb must already have run. The authenticated flag is set only
			// after the Authenticated task completes, so a failure leaves it false.
			ozaxc authentication = new ozaxc(this.connection, this.authenticator.hcogi, new xkdit.Credentials(userName, password));
			byflr.pylcq(this.connection.rmoeo(authentication));
			byflr.pylcq(this.connection.Authenticated);
			this.authenticated = true;
		}

		/// <summary>
		/// Disposes only the session; the connected and authenticated flags keep their values.
		/// </summary>
		public void Dispose()
		{
			if (this.connection != null)
			{
				byflr.pylcq(this.connection.DisposeAsync().AsTask());
			}
		}

		/// <summary>
		/// Turns base-class callbacks into two tasks that end through Try calls, so a second
		/// completion attempt does not throw.
		/// </summary>
		private class Session : cemms
		{
			private readonly System.Threading.Tasks.TaskCompletionSource<object> connectedSource;
			private readonly System.Threading.Tasks.TaskCompletionSource<object> authenticatedSource;

			public Session(System.Net.Sockets.Socket socket, int timeout, khitb verifier, apanx authenticator, uhrhc settings)
				: base(new oifam(socket), socket.LocalEndPoint, socket.RemoteEndPoint, typeof(xkdit), timeout, timeout, verifier, authenticator, settings)
			{
				this.connectedSource = new System.Threading.Tasks.TaskCompletionSource<object>();
				this.authenticatedSource = new System.Threading.Tasks.TaskCompletionSource<object>();
			}

			internal override rebzw okxcs()
			{
				this.connectedSource.TrySetResult(null);
				return null;
			}

			protected override void utgal()
			{
				base.utgal();
				this.authenticatedSource.TrySetResult(null);
			}

			protected override void zlwwp(System.Exception error)
			{
				base.zlwwp(error);
				// A null error ends both tasks as cancelled, and a non-null error faults them with
				// it.
				if (error == null)
				{
					this.connectedSource.TrySetCanceled();
					this.authenticatedSource.TrySetCanceled();
				}
				else
				{
					this.connectedSource.TrySetException(error);
					this.authenticatedSource.TrySetException(error);
				}
			}

			public System.Threading.Tasks.Task Connected
			{
				get
				{
					return this.connectedSource.Task;
				}
			}

			public System.Threading.Tasks.Task Authenticated
			{
				get
				{
					return this.authenticatedSource.Task;
				}
			}
		}

		/// <summary>
		/// cxmkn returns null and ontah returns the stored password.
		/// </summary>
		private class Credentials : ctmlg
		{
			private string userName;
			private string password;

			public string tgbtn
			{
				get
				{
					return this.userName;
				}
			}

			public ekara cxmkn()
			{
				return null;
			}

			public string ontah()
			{
				return this.password;
			}

			public Credentials(string userName, string password)
			{
				this.userName = userName;
				this.password = password;
			}
		}
	}

	/// <summary>
	/// None of the imports request last-error capture.
	/// </summary>
	internal static class kbvvl
	{
		public const string rzccn = "Pageant";
		public const uint bryjl = 0x40000;
		public const uint vlcyj = 0x4A;
		public const uint gagnr = 0x804E50BA;

		[DllImport("user32.dll", ExactSpelling = true, EntryPoint = "FindWindowW", SetLastError = false, CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindowW([MarshalAs(UnmanagedType.LPWStr)] string lpClassName, [MarshalAs(UnmanagedType.LPWStr)] string lpWindowName);

		[DllImport("kernel32.dll", ExactSpelling = true, EntryPoint = "GetCurrentThreadId", SetLastError = false)]
		public static extern uint GetCurrentThreadId();

		[DllImport("user32.dll", ExactSpelling = true, EntryPoint = "SendMessageW", SetLastError = false)]
		public static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Computed once, and it varies with pointer width: 8 + 4 + 4 padding + 8 = 24 bytes in a
		/// 64-bit process, or 4 + 4 + 4 = 12 bytes in a 32-bit one.
		/// </summary>
		public static readonly int vlhiy = Marshal.SizeOf(typeof(kbvvl.sdsro));

		/// <summary>
		/// Structs use sequential layout by default, so the fields marshal in their declared order:
		/// a pointer-sized unsigned value, a 32-bit int, then a pointer.
		/// </summary>
		public struct sdsro
		{
			public UIntPtr ghayo;
			public int gqmtf;
			public IntPtr bndli;
		}
	}

	internal static class hzows
	{
		public const string asxst = "MSYSTEM";
		public const string tzbqi = "SSH_AUTH_SOCK";
		public const int bkvzl = 16;

		public const int opxwj = 12;
		public const char jnalh = '-';
		public const string ukgfe = "!<socket >{0} s {1}-{2}-{3}-{4}";

		/// <summary>
		/// Parses each part as hex, with no prefix or spaces allowed, and writes it at target.hhqoq
		/// + i * 4. For example, {"1A", "FF"} gives 26 at the start and 255 four bytes later, so
		/// target needs 4 * parts.Length bytes. A part that is not hex throws FormatException, and
		/// one above uint.MaxValue throws OverflowException.
		/// </summary>
		public static void ieejr(string[] parts, oojdm<byte> target)
		{
			for (int i = 0; i < parts.Length; i++)
			{
				uint value = uint.Parse(parts[i], System.Globalization.NumberStyles.AllowHexSpecifier);
				nswvo.sruom(target.fpjjn, target.hhqoq + i * 4, value);
			}
		}
	}
}

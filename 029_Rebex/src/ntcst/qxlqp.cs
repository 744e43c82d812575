/*
 * TCP listener that accepts sockets on an IPEndPoint and passes each one to an acibs runner to
 * start a session. Buffer sizes, NoDelay and backlog are stored on properties and applied in
 * bazri, which listens, reports the ephemeral port, signals lykzz once the first accept is
 * pending, and then accepts until cancelled. Session starts that do not finish synchronously are
 * tracked in icwom and removed by jpfte. The listening socket is closed by whichever of bazri's
 * cleanup or jrjub wins an Interlocked swap on pvram, and pending start tasks are awaited before
 * bazri returns.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ntcst
{

	//
	// qxlqp
	//
	// TCP listener.
	//

	internal class qxlqp : pdflm<qxlqp>
	{
		private const int lxfgj = 16; // default backlog for listening socket


		private Socket pvram;
		/// <summary>
		/// Exposed as lykzz: signaled with djzuz.ghipp after the first accept is issued, and yeada
		/// is called on it on every exit path of bazri.
		/// </summary>
		private readonly egcxi<djzuz> vosgc = new egcxi<djzuz>();
		private readonly egcxi<djzuz> slmgk = new egcxi<djzuz>();
		/// <summary>
		/// Start tasks that had not completed synchronously when bazri checked them; jpfte removes
		/// each one when it ends.
		/// </summary>
		private readonly gmhbv<Task> icwom = new gmhbv<Task>();
		/// <summary>
		/// Cached delegate to jpfte, created once in the constructor and reused as the continuation
		/// for every start task.
		/// </summary>
		private readonly Action<Task> cyojg;

		public const string dfujo = "Ssh2AsyncListener";


		private EndPoint rndgn;
		private acibs rypax;
		private int? cwnib; // Socket.ReceiveBufferSize
		private int? abxrj; // Socket.SendBufferSize
		private bool? iuebv; // Socket.NoDelay
		private int rwstw; // Socket.Listen(int)
		private string kdybv;

		//
		// TCP listener construction, initialization
		//

		public qxlqp(EndPoint ep, string name, acibs runner)
		{
			if (ep == null)
				throw new ArgumentNullException(nameof(ep));

			if (runner == null)
				throw new ArgumentNullException(nameof(runner));

			// A null name is stored as an empty string.
			lqsis = name ?? string.Empty;
			shskd = ep;
			tujvc = runner;
			khsks = lxfgj;

			if (ep is IPEndPoint)
			{
				// Only an IPEndPoint is accepted; the socket is created here, and bazri recreates
				// it when pvram has been cleared by an earlier run or by jrjub.
				pvram = oujww.dgsdx(ep, true);
			}
			else
			{
				throw new ArgumentException("Unknown endpoint type.", nameof(ep));
			}

			cyojg = jpfte;
		}

		public override string haikc => dfujo;

		public Task lykzz => vosgc.blekm;

		public EndPoint shskd
		{
			get => rndgn;
			private set => rndgn = value;
		}

		public acibs tujvc
		{
			get => rypax;
			private set => rypax = value;
		}

		public int? muvrc
		{
			get => cwnib;
			set => cwnib = value;
		}

		public int? ldlgr
		{
			get => abxrj;
			set => abxrj = value;
		}

		public bool? xvpwf
		{
			get => iuebv;
			set => iuebv = value;
		}

		public int khsks
		{
			get => rwstw;
			set => rwstw = value;
		}

		public bool gtiqx => bsxye == ydsje.nnndw && crnfj.ubqgq(lykzz); // alive

		public Task unjgc => slmgk.blekm;

		public string lqsis
		{
			get => kdybv;
			private set => kdybv = value;
		}

		public Task sqytn() => kvutg(CancellationToken.None);

		//
		// Ssh2 socket handling
		//

		// listening side
		protected override async Task bazri(CancellationToken cancellationToken)
		{
			pvram = pvram ?? oujww.dgsdx(shskd, true);

			// The buffer sizes are applied only when bcvww.yxite is false, and only those that
			// were set; a null leaves the socket's own value.
			if (!bcvww.yxite)
			{
				if (muvrc != null)
					pvram.ReceiveBufferSize = (int)muvrc;
				if (ldlgr != null)
					pvram.SendBufferSize = (int)ldlgr;
			}

			// NoDelay is on unless xvpwf was explicitly set to false.
			pvram.NoDelay = xvpwf ?? true;

			// The backlog comes from khsks, which is 16 unless a caller changed it.
			pvram.Listen(khsks);

			// correct the endpoint property
			zcscr();

			bool isFirst = true;
			Socket socket = null;

			try
			{
				try
				{
					while (!cancellationToken.IsCancellationRequested)
					{
						try
						{
							// WaitAsync makes the pending accept cancellable; cancellation is
							// thrown as OperationCanceledException, which the next handler
							// rethrows so the outer handler ends the loop.
							Task<Socket> acceptTask = pvram.AcceptAsync().WaitAsync(cancellationToken);

							// The flag keeps lykzz from being signaled more than once, and it is
							// signaled only after the first AcceptAsync has been issued.
							if (isFirst)
							{
								vosgc.meghd(djzuz.ghipp);
								isFirst = false;
							}

							socket = await acceptTask.ConfigureAwait(false);
						}
						catch (OperationCanceledException)
						{
							throw;
						}
						catch (Exception x)
						{
							// Disposal and socket errors are logged at eaivo level, other errors
							// at Info; in both cases the loop goes on to the next accept.
							if (x is ObjectDisposedException || x is SocketException)
								cqdzi(wktdp.eaivo, "Incoming connection request aborted.", null);
							else
								cqdzi(wktdp.Info, "Error while accepting connection.", x);

							if (socket != null)
								socket.Close();

							continue;
						}

						try
						{
							// If svajk has already completed, it is awaited so that its exception
							// reaches the catch below; otherwise it is tracked in icwom and jpfte
							// runs when it finishes.
							ValueTask start = tujvc.svajk(socket);
							if (start.IsCompleted)
							{
								await start.ConfigureAwait(false);
							}
							else
							{
								Task startTask = start.AsTask();
								icwom.skztz(startTask);
								crnfj.qzsuc(crnfj.xrilh(startTask, cyojg));
							}
						}
						catch (Exception x)
						{
							cqdzi(wktdp.tfxhm, "Error while starting session.", x);
							socket.Close();
						}
						finally
						{
							// After the runner has taken the socket the local variable is cleared,
							// so the outer finally does not close a socket that a session now
							// owns.
							socket = null;
						}
					}
				}
				catch (OperationCanceledException)
				{
					// listener task has been canceled
					vosgc.yeada();
				}
				catch (ObjectDisposedException x)
				{
					vosgc.yeada();
					if (gtiqx)
						cqdzi(wktdp.tfxhm, "Listener was unexpectedly disposed.", x);
				}
				catch (Exception x)
				{
					vosgc.bjvoe(x);
					cqdzi(wktdp.tfxhm, "Fatal error while accepting connections.", x);
				}
			}
			finally
			{
				// This runs even when the loop ended before the first accept, so lykzz does not
				// stay pending.
				vosgc.yeada();

				// dispose the underlying socket
				var listeningSocket = pvram;
				// Only the caller whose CompareExchange returns the socket closes it, so this
				// block and jrjub never both close it; errors from Shutdown are ignored.
				if (listeningSocket != null && (listeningSocket = Interlocked.CompareExchange(ref pvram, null, listeningSocket)) != null)
				{
					try { listeningSocket.Shutdown(SocketShutdown.Both); }
					catch { }
					listeningSocket.Close();
				}

				// pending sessions shouldn't exist anymore but just to play it safe ..
				if (socket != null)
					socket.Close();
			}

			// wait for pending Start tasks
			try
			{
				// The pending tasks are copied and the set is cleared before awaiting them; a
				// failure is only logged, so bazri still returns normally.
				if (icwom.xwont > 0)
				{
					Task[] pending = icwom.rieos();
					icwom.hkqsh();
					await lsvcx.vgrsa(pending).ConfigureAwait(false);
				}
			}
			catch (Exception x)
			{
				cqdzi(wktdp.tfxhm, "Error while waiting for pending Start tasks: {0}", x);
			}
		}


		// listening
		private void cqdzi(wktdp level, string message, Exception error)
		{
			// Logging goes through the runner, and anything it throws is swallowed.
			try
			{
				tujvc.vvyxe(level, message, error);
			}
			catch
			{
				// make sure the listener survives even if user code throws
			}
		}

		private void zcscr()
		{
			// provide information about the chosen ephemeral port

			IPEndPoint configured = shskd as IPEndPoint;
			IPEndPoint actual = pvram.LocalEndPoint as IPEndPoint;
			if (configured != null && actual != null && configured.Port == 0) // unspecified
			{
				configured.Port = actual.Port;
			}
		}

		/// <summary>
		/// A faulted or cancelled start is logged with task.Exception; in every case the task is
		/// then removed from icwom.
		/// </summary>
		private void jpfte(Task task)
		{
			if (task.IsFaulted || task.IsCanceled)
			{
				AggregateException err = task.Exception;
				zhekq.qkhyv(wktdp.eaivo, iifix.vktme("{0}: Start task failed with the exception: {1}", haikc, err));
			}
			icwom.yatix(task);
		}

		/// <summary>
		/// Base disposal runs first; then the listening socket is closed if bazri's cleanup has not
		/// already taken it.
		/// </summary>
		protected override async ValueTask jrjub()
		{
			await base.jrjub().ConfigureAwait(false);

			Socket listeningSocket = pvram;
			if (listeningSocket != null && (listeningSocket = Interlocked.CompareExchange(ref pvram, null, listeningSocket)) != null)
				listeningSocket.Close();
		}
	}

}

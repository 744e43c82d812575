/*
 * Implements a channel whose sending and receiving are handed to caller-supplied callbacks, each
 * set through ikjkp. The payload each callback returns is passed to cdyyh while stateLock is held.
 * Three async locks divide the work. receiveLock admits one reader at a time and sendLock admits
 * one writer. stateLock guards the shared keys in moxpq and the reused operation objects, and it
 * is released while callbacks run. During two protocol phases, outbound handshake messages go to a
 * handshake sink instead of the base path. ikjkp must run before any send or receive, since the
 * callback fields stay null until then.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace przdo
{
	internal class ashou : qevhe
	{
		/// <summary>
		/// Bundles the three callbacks and the handshake sink so that ikjkp can install them in one
		/// step. The constructor throws ArgumentNullException if any of the four is null, so a
		/// constructed value always carries all of them.
		/// </summary>
		public struct yalzs
		{
			private Func<nhffi<bhbni>, tbijx, Task<nhffi<dkiib>>> sendFunc;

			private Func<nhffi<aplef>, tbijx, Task<nhffi<dkiib>>> receiveFunc;

			private Func<nhffi<hrwgf>, tbijx, Task<nhffi<vfeqc>>> messageFunc;

			private iheig sink;

			public Func<nhffi<bhbni>, tbijx, Task<nhffi<dkiib>>> uxvwe
			{
				readonly get
				{
					return sendFunc;
				}
				private set
				{
					sendFunc = value;
				}
			}

			public Func<nhffi<aplef>, tbijx, Task<nhffi<dkiib>>> qioob
			{
				readonly get
				{
					return receiveFunc;
				}
				private set
				{
					receiveFunc = value;
				}
			}

			public Func<nhffi<hrwgf>, tbijx, Task<nhffi<vfeqc>>> qhmrs
			{
				readonly get
				{
					return messageFunc;
				}
				private set
				{
					messageFunc = value;
				}
			}

			public iheig kxncx
			{
				readonly get
				{
					return sink;
				}
				private set
				{
					sink = value;
				}
			}

			public yalzs(iheig handshakeSink, Func<nhffi<aplef>, tbijx, Task<nhffi<dkiib>>> receiveCallback, Func<nhffi<bhbni>, tbijx, Task<nhffi<dkiib>>> sendCallback, Func<nhffi<hrwgf>, tbijx, Task<nhffi<vfeqc>>> messageCallback)
			{
				// A struct constructor must assign all fields before it can use the property
				// setters below, and resetting to default does that.
				this = default(yalzs);
				if (sendCallback == null)
				{
					throw new ArgumentNullException(gp.he(43493));
				}

				if (receiveCallback == null)
				{
					throw new ArgumentNullException(gp.he(43518));
				}

				if (messageCallback == null)
				{
					throw new ArgumentNullException(gp.he(43506));
				}

				if (handshakeSink == null)
				{
					throw new ArgumentNullException(gp.he(43078));
				}

				uxvwe = sendCallback;
				qioob = receiveCallback;
				qhmrs = messageCallback;
				kxncx = handshakeSink;
			}
		}

		public const string wwycn = "TlsSimpleDataFlowChannel 1.3";

		/// <summary>
		/// Passed to gacax.eqsxm in wnagx to turn a message-callback response into the payload type
		/// that cdyyh consumes.
		/// </summary>
		private static readonly jvriy<vfeqc, dkiib> payloadSelector = (vfeqc response) => response.saojm;

		private readonly sdoco stateLock;

		private readonly sdoco receiveLock;

		private readonly sdoco sendLock;

		private iheig handshakeSink;

		/// <summary>
		/// Receive and send each reuse one operation object, which foasl and pgirj reinitialise and
		/// return on every call rather than allocating anew.
		/// </summary>
		private readonly aplef receiveOperation;

		private readonly bhbni sendOperation;

		private Func<nhffi<bhbni>, tbijx, Task<nhffi<dkiib>>> sendCallback;

		private Func<nhffi<aplef>, tbijx, Task<nhffi<dkiib>>> receiveCallback;

		private Func<nhffi<hrwgf>, tbijx, Task<nhffi<vfeqc>>> messageCallback;

		public override string eyheb => wwycn;

		protected override bool jcozp => false;

		public ashou(aieub settings)
			: base(settings)
		{
			stateLock = new sdoco();
			receiveLock = new sdoco();
			sendLock = new sdoco();
			receiveOperation = aplef.rvloq();
			sendOperation = bhbni.adehc();
		}

		/// <summary>
		/// Calls kinha while holding stateLock so that it sees a consistent state.
		/// </summary>
		public override async Task<int> jdkju()
		{
			IDisposable stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				return kinha();
			}
			finally
			{
				if (stateHandle != null)
				{
					stateHandle.Dispose();
				}
			}
		}

		/// <summary>
		/// Replaces all four delegates at once, then calls mohdj.fsbtl and mohdj.rrtle in that
		/// order.
		/// </summary>
		public void ikjkp(yalzs callbacks)
		{
			handshakeSink = callbacks.kxncx;
			sendCallback = callbacks.uxvwe;
			receiveCallback = callbacks.qioob;
			messageCallback = callbacks.qhmrs;
			mohdj.fsbtl();
			mohdj.rrtle();
		}

		/// <summary>
		/// Holds receiveLock for the whole callback so that this path cannot interleave with qfcpm.
		/// stateLock is taken only around cdyyh. Returns -1 when the payload's qnlhh is false.
		/// </summary>
		public async Task<int> wnagx(nhffi<hrwgf> message, tbijx context)
		{
			zdsvb state = context.lynui as zdsvb;
			IDisposable receiveHandle = await receiveLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				nhffi<vfeqc> response = await messageCallback(message, context).ConfigureAwait(continueOnCapturedContext: false);
				nhffi<dkiib> payload = gacax.eqsxm(response, payloadSelector);
				IDisposable stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
				try
				{
					await cdyyh(payload, context).ConfigureAwait(continueOnCapturedContext: false);
				}
				finally
				{
					if (stateHandle != null)
					{
						stateHandle.Dispose();
					}
				}
				if (!payload.qnlhh)
				{
					return -1;
				}
			}
			finally
			{
				if (receiveHandle != null)
				{
					receiveHandle.Dispose();
				}
			}
			// A result of -2 triggers rttxc with zcsit.gsasc after receiveLock is released, and
			// the method then returns the same emewe value.
			if (state.emewe == -2)
			{
				await rttxc(zcsit.gsasc).ConfigureAwait(continueOnCapturedContext: false);
			}
			return state.emewe.Value;
		}

		public override string ToString()
		{
			return roihn.dtqqj(gp.he(43447), wwycn, mbghs, slgvi);
		}

		/// <summary>
		/// Keeps stateLock held while it awaits the completion result, not just while deujq runs.
		/// </summary>
		protected override async Task<int> efabr(dkiib message, afmuv<int> completion, zcsit mode)
		{
			IDisposable stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				await message.deujq(this).ConfigureAwait(continueOnCapturedContext: false);
				return await completion.vhnpo.ConfigureAwait(continueOnCapturedContext: false);
			}
			finally
			{
				if (stateHandle != null)
				{
					stateHandle.Dispose();
				}
			}
		}

		/// <summary>
		/// Loops until a result other than -2 appears. Under stateLock, zwljf either yields a value
		/// directly (brtjt is null, so gnnfe is returned) or an operation that ujqfg runs after
		/// stateLock is released. If ujqfg returns -2, a new zwljf attempt starts; if it returns 5,
		/// qfcpm returns 5.
		/// </summary>
		protected override async Task<int> qfcpm(ArrayView<byte> buffer, zcsit mode, CancellationToken cancellationToken, TimeSpan timeout)
		{
			IDisposable receiveHandle = await receiveLock.amawm(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				while (true)
				{
					IDisposable stateHandle = await stateLock.amawm(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
					qevhe.kwreq readResult;
					try
					{
						readResult = zwljf(buffer, moxpq, null, cancellationToken, timeout);
					}
					finally
					{
						if (stateHandle != null)
						{
							stateHandle.Dispose();
						}
					}
					if (readResult.brtjt == null)
					{
						return readResult.gnnfe;
					}
					int received = await ujqfg(gacax.hbxri<aplef>(readResult.brtjt), readResult.ppbpc).ConfigureAwait(continueOnCapturedContext: false);
					if (received != -2)
					{
						return received;
					}
				}
			}
			finally
			{
				if (receiveHandle != null)
				{
					receiveHandle.Dispose();
				}
			}
		}

		/// <summary>
		/// Only synchronous exceptions are wrapped in Tls13Exception here. A fault inside the
		/// returned Task reaches the caller unwrapped.
		/// </summary>
		protected override Task bhahz(dkiib message, tbijx context)
		{
			try
			{
				// In phase mxoqt or bnyqr, an mmgcp whose axtgt is non-empty goes to the sink. Any
				// other message, and any other phase, takes the base path.
				if (context.lynui.pcvmi == ekdns.mxoqt || context.lynui.pcvmi == ekdns.bnyqr)
				{
					mmgcp handshakeMessage = message as mmgcp;
					if (handshakeMessage != null && handshakeMessage.axtgt.Count > 0)
					{
						return sendHandshakeAsync(handshakeMessage, context);
					}
				}

				return base.bhahz(message, context);
			}
			catch (Exception error)
			{
				throw Rebex.Net.Tls13.Tls13Exception.CreateGeneralTls13Exception(error);
			}
		}

		/// <summary>
		/// An empty axtgt skips the sink and goes straight to kpslp.
		/// </summary>
		protected Task umkzh(mmgcp message, tbijx context)
		{
			if (message.axtgt.Count <= 0)
			{
				return kpslp(message);
			}

			return sendHandshakeAsync(message, context);
		}

		/// <summary>
		/// The base handling finishes before the message is forwarded to the sink, so the sink sees
		/// the state after the base update.
		/// </summary>
		protected override async Task eiipx(wsiwv message, zdsvb state, tbijx context)
		{
			await base.eiipx(message, state, context).ConfigureAwait(continueOnCapturedContext: false);
			await handshakeSink.bibsl(gacax.grrat<mmgcp>(message), context).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// sendLock spans the whole call. stateLock is taken twice: once to derive keys and prepare
		/// the data, and once to store the new keys. It is not held while gyizx runs the send
		/// callback. If signalDone is set, mohdj.mwskm runs even when the send throws.
		/// </summary>
		protected override async Task<int> qxrsz(eclpi data, krgyz<yhxoa> keysBefore, krgyz<yhxoa> keysAfter, bool signalDone)
		{
			IDisposable sendHandle = await sendLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				try
				{
					IDisposable stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
					qevhe.cbmdi prepared;
					Task<int> task;
					krgyz<yhxoa> keys;
					try
					{
						// Keys are derived from moxpq here, but moxpq itself changes only after
						// the send completes.
						keys = keysBefore.dants(moxpq);
						prepared = ubmum(data, keys, null, CancellationToken.None);
					}
					finally
					{
						if (stateHandle != null)
						{
							stateHandle.Dispose();
						}
					}
					task = gyizx(prepared.fuatm, prepared.jernn);
					// The task is registered with lsetj before it is awaited.
					lsetj.tbzlq(task);
					int sent = await task.ConfigureAwait(continueOnCapturedContext: false);
					stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						// keysAfter is applied to moxpq only after a successful send. If the send
						// throws, moxpq keeps its earlier value.
						moxpq = keysAfter.dants(moxpq);
					}
					finally
					{
						if (stateHandle != null)
						{
							stateHandle.Dispose();
						}
					}
					return sent;
				}
				finally
				{
					if (signalDone)
					{
						mohdj.mwskm();
					}
				}
			}
			finally
			{
				if (sendHandle != null)
				{
					sendHandle.Dispose();
				}
			}
		}

		/// <summary>
		/// Takes the operation's value before the callback runs and reads emewe from it only after
		/// cdyyh has processed the returned payload.
		/// </summary>
		protected override async Task<int> ujqfg(nhffi<aplef> operation, tbijx context)
		{
			aplef receive = operation.wtpci;
			nhffi<dkiib> payload = await receiveCallback(operation, context).ConfigureAwait(continueOnCapturedContext: false);
			IDisposable stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				await cdyyh(payload, context).ConfigureAwait(continueOnCapturedContext: false);
			}
			finally
			{
				if (stateHandle != null)
				{
					stateHandle.Dispose();
				}
			}
			return receive.emewe.Value;
		}

		/// <summary>
		/// Returns -1 when the operation reports qnlhh false. Otherwise it returns the operation's
		/// emewe.
		/// </summary>
		protected override async Task<int> gyizx(nhffi<bhbni> operation, tbijx context)
		{
			nhffi<dkiib> payload = await sendCallback(operation, context).ConfigureAwait(continueOnCapturedContext: false);
			IDisposable stateHandle = await stateLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
			try
			{
				await cdyyh(payload, context).ConfigureAwait(continueOnCapturedContext: false);
			}
			finally
			{
				if (stateHandle != null)
				{
					stateHandle.Dispose();
				}
			}
			if (!operation.qnlhh)
			{
				return -1;
			}
			return operation.wtpci.emewe.Value;
		}

		/// <summary>
		/// Each call draws a new sequence from muobr and joins the caller's token with mlnki. The
		/// timeout is cast to whole milliseconds, so 1500.7 ms becomes 1500.
		/// </summary>
		protected override aplef foasl(ArrayView<byte> buffer, krgyz<yhxoa> keys, afmuv<int> completion, CancellationToken cancellationToken, TimeSpan timeout, bool flag)
		{
			long sequence = muobr();
			qevhe.ejkug cancellation = qevhe.dwxqg(cancellationToken, mlnki);
			receiveOperation.yowgr(buffer, mbghs, sequence, keys, completion, cancellation.hacxd.Token, cancellation.ofmfd, (int)timeout.TotalMilliseconds, flag, null);
			return receiveOperation;
		}

		/// <summary>
		/// Same pattern as foasl, except that cancellation is joined with bgqcb and vlsre.xtaxd is
		/// passed instead of a timeout.
		/// </summary>
		protected override bhbni pgirj(eclpi data, krgyz<yhxoa> keys, afmuv<int> completion, CancellationToken cancellationToken)
		{
			long sequence = muobr();
			qevhe.ejkug cancellation = qevhe.dwxqg(cancellationToken, bgqcb);
			sendOperation.hpqir(data, mbghs, sequence, keys, completion, cancellation.hacxd.Token, cancellation.ofmfd, vlsre.xtaxd, null);
			return sendOperation;
		}

		/// <summary>
		/// If mohdj.xcbce returns false, the existing ievbm task is returned and no teardown runs.
		/// Otherwise each step is logged. Failures in xcifa, jjils and each pauyi item are logged
		/// and do not stop the later steps. The finally block calls ujaym if ievbm has not
		/// completed.
		/// </summary>
		protected override async Task<Task> foclr()
		{
			if (!mohdj.xcbce())
			{
				return mohdj.ievbm;
			}
			try
			{
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(43478));
				try
				{
					await xcifa().ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex)
				{
					pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), ex.ToString());
				}
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(43272));
				mohdj.cigax();
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(43387));
				try
				{
					await jjils().ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (Exception ex2)
				{
					pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), ex2.ToString());
				}
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44713));
				try
				{
					// Acquiring and releasing receiveLock makes teardown wait for any receive
					// currently holding it.
					IDisposable receiveHandle = await receiveLock.ialqd().ConfigureAwait(continueOnCapturedContext: false);
					try
					{
						pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44691));
					}
					finally
					{
						if (receiveHandle != null)
						{
							receiveHandle.Dispose();
						}
					}
					pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44767));
				}
				catch (Exception ex3)
				{
					pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), ex3.ToString());
				}
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44555));
				yuupy();
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44665));
				// When moxpq reports wopni, the key taken by zqxrh gets yktcm and is then
				// disposed.
				if (moxpq.wopni)
				{
					yhxoa item = moxpq.zqxrh();
					item.yktcm();
					item.Dispose();
				}
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44969));
				using (IEnumerator<tlkwo> enumerator = pauyi.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						tlkwo current = enumerator.Current;
						try
						{
							current.xpryb();
						}
						catch (Exception ex4)
						{
							pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), ex4.ToString());
						}
					}
				}
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44946));
				// The locks are disposed last, after every step that acquires them.
				receiveLock.Dispose();
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(45019));
				sendLock.Dispose();
				pbrbp.nlbcj(jvmqm.dqwew, gp.he(55376), gp.he(44801));
				stateLock.Dispose();
			}
			finally
			{
				if (!mohdj.ievbm.IsCompleted)
				{
					mohdj.ujaym();
				}
			}
			return mohdj.ievbm;
		}

		/// <summary>
		/// The sink receives the message first. kpslp runs afterwards only when kcmvb.ycftj is
		/// false.
		/// </summary>
		private async Task sendHandshakeAsync(mmgcp message, tbijx context)
		{
			await handshakeSink.bibsl(gacax.hbxri<mmgcp>(message), context).ConfigureAwait(continueOnCapturedContext: false);
			if (!message.kcmvb.ycftj)
			{
				await kpslp(message).ConfigureAwait(continueOnCapturedContext: false);
			}
		}
	}
}

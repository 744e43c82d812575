/*
 * Turns reads and writes into pooled self-start messages and feeds them through one actor node,
 * whose handler is qpoqp. When a message runs, it builds a pooled request and hands it to the send
 * node or the receive node. Send messages move the shared context smmgw forward around each send.
 * Receive messages park in pendingReceiveRequests while lbsne is set, and ccoqm later drains them
 * in order. gynvi starts the three nodes. ytjgj shuts down once: it completes or faults the nodes,
 * awaits the dataflow task and the actor node, then disposes the four pools.
 */
using niwbg;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Tls13;

namespace niwbg
{
	internal class Tls13DataFlowChannel : wbvdp
	{
		/// <summary>
		/// Each node comes from calling auoxn on its member of the construction data. The gate gets
		/// rmwdf here, before the actor node receives it, and ytjgj calls rzjxo on it just before
		/// completing that node.
		/// </summary>
		public Tls13DataFlowChannel(hudpi tlsDataFlowChannelData) : base(tlsDataFlowChannelData)
		{
			this.receiveNode = tlsDataFlowChannelData.ppwyf.auoxn();
			this.sendNode = tlsDataFlowChannelData.mvovg.auoxn();
			this.controlNode = tlsDataFlowChannelData.cdwil.auoxn();
			this.dataFlowCompletion = tlsDataFlowChannelData.ktztl;
			this.actorNodeGate = new psjht();
			this.actorNodeGate.rmwdf();
			this.messageHandler = new Func<aydjw<mapee>, frvws, Task>(this.qpoqp);
			// The filter lets an item through when its fbxqa is false, when pqmzf.xsarh is true,
			// or when ztyyx.gtzia accepts pqmzf.
			vttex<aydjw<mapee>, gmszx> handlerBlock = kwhqj.nvcvt<aydjw<mapee>>(this.messageHandler, krjcl.tntvr, (aydjw<mapee> item, frvws priority) => !item.fbxqa || (item.pqmzf.xsarh || ztyyx.gtzia(item.pqmzf)));
			// If the actor node faults, OnActorNodeFaulted posts the error back into that same
			// node.
			this.actorNode = uzrbs.jsevq<aydjw<mapee>>(handlerBlock, () => nhwgw.ppjfs, new Func<Exception, Task>(this.OnActorNodeFaulted), this.actorNodeGate);
			this.pendingReceiveRequests = new Queue<tctdo>();
			this.sendRequestPool = new lvfda<ffgej>(3, CreateSendRequest);
			this.receiveRequestPool = new lvfda<kbzmu>(3, CreateReceiveRequest);
			this.sendMessagePool = new lvfda<Tls13DataFlowChannel.SelfStartSendMessage>(3, () => new Tls13DataFlowChannel.SelfStartSendMessage());
			this.receiveMessagePool = new lvfda<Tls13DataFlowChannel.SelfStartReceiveMessage>(3, () => new Tls13DataFlowChannel.SelfStartReceiveMessage());
		}

		protected lahwh<aydjw<mapee>> ActorNode
		{
			get
			{
				return this.actorNode;
			}
		}

		protected lahwh<object> ControlNode
		{
			get
			{
				return this.controlNode;
			}
		}

		protected lahwh<aydjw<kbzmu>> ReceiveNode
		{
			get
			{
				return this.receiveNode;
			}
		}

		protected lahwh<aydjw<ffgej>> SendNode
		{
			get
			{
				return this.sendNode;
			}
		}

		protected Func<Task> DataFlowCompletion
		{
			get
			{
				return this.dataFlowCompletion;
			}
		}

		protected dcbab<kbzmu> ReceiveRequestPool
		{
			get
			{
				return this.receiveRequestPool;
			}
		}

		protected dcbab<ffgej> SendRequestPool
		{
			get
			{
				return this.sendRequestPool;
			}
		}

		/// <summary>
		/// Every send request gets a new id from tkzvj and a token linked from the caller's token
		/// and dqrby. It also receives the pool it came from, along with the connection id muqzk.
		/// </summary>
		protected override ffgej qhjsn(xiaol data, zgxpz<rlcgp> context, yxyak<int> completion, CancellationToken cancellationToken)
		{
			long requestId = this.tkzvj();
			wbvdp.pwjhm cancellation = wbvdp.qieig(cancellationToken, this.dqrby);
			ffgej request = this.sendRequestPool.zsoop();
			request.jmrwz(data, this.muqzk, requestId, context, completion, cancellation.cbgsc.Token, cancellation.sbfmt, rpbvf.mycpt, this.sendRequestPool);
			return request;
		}

		/// <summary>
		/// The timeout is cast to whole milliseconds, which truncates: 2.7 ms becomes 2, and
		/// Timeout.InfiniteTimeSpan becomes -1. The caller's token is linked with anaco, not dqrby.
		/// </summary>
		protected override kbzmu nszge(gaksa<byte> buffer, zgxpz<rlcgp> context, yxyak<int> completion, CancellationToken cancellationToken, TimeSpan timeout, bool acceptPartial)
		{
			long requestId = this.tkzvj();
			wbvdp.pwjhm cancellation = wbvdp.qieig(cancellationToken, this.anaco);
			kbzmu request = this.receiveRequestPool.zsoop();
			request.cwyze(buffer, this.muqzk, requestId, context, completion, cancellation.cbgsc.Token, cancellation.sbfmt, (int)timeout.TotalMilliseconds, acceptPartial, this.receiveRequestPool);
			return request;
		}

		protected override Task<int> yrfgs(xiaol data, zgxpz<rlcgp> contextBefore, zgxpz<rlcgp> contextAfter, bool isInternal)
		{
			// Internal sends reuse the shared completion rbunt.yajuo, and other sends get a fresh
			// one. For an internal send, rbunt.orcap runs only when this method throws. After a
			// successful post, the message's own mavpd calls rbunt.vekeo instead.
			bool failed = false;
			try
			{
				yxyak<int> completion = isInternal ? this.rbunt.yajuo : new yxyak<int>();
				jxklc.onxem(completion.mrjtn);
				Tls13DataFlowChannel.SelfStartSendMessage message = this.sendMessagePool.zsoop();
				message.Initialize(this, data, contextBefore, contextAfter, completion, isInternal, this.sendMessagePool);
				return this.svhdy(message, completion, rlmpp.zpftb);
			}
			catch (Exception)
			{
				failed = true;
				throw;
			}
			finally
			{
				if (failed && isInternal)
				{
					this.rbunt.orcap();
				}
			}
		}

		public override zgxpz<lahwh<aydjw<mapee>>> cwcel
		{
			get
			{
				return (lahwh<aydjw<mapee>>)this.actorNode;
			}
		}

		/// <summary>
		/// Throws unless rbunt.ioelq returns true. It then calls afems on the receive, send and
		/// control nodes in that order, and only after that calls rbunt.hcwel.
		/// </summary>
		public override void gynvi()
		{
			if (!this.rbunt.ioelq())
			{
				throw new InvalidOperationException("Could not start node. ");
			}
			this.receiveNode.afems();
			this.sendNode.afems();
			this.controlNode.afems();
			this.rbunt.hcwel();
		}

		public override string ToString()
		{
			return avkgg.jiqxe("Name: {0} - ReceiveNode name: {1} - SendNode name: {2} - ConnectionId: {3} - RequestId {4}", new object[]
			{
				this.grlok,
				oxqrr.efggv(this.receiveNode),
				oxqrr.efggv(this.sendNode),
				this.muqzk,
				this.hfkpg
			});
		}

		/// <summary>
		/// The delegate runs through akqdd and settles the completion with jkzta() when nmqsj() is
		/// true, otherwise with 0.
		/// </summary>
		public override Task<int> nluvo()
		{
			yxyak<int> completion = new yxyak<int>();
			return this.akqdd(delegate()
			{
				if (this.nmqsj())
				{
					int num = this.jkzta();
					completion.igmzb(num);
				}
				else
				{
					completion.igmzb(0);
				}
				return nhwgw.ppjfs;
			}, completion, rlmpp.zpftb);
		}

		public override string grlok
		{
			get
			{
				return ChannelName;
			}
		}

		protected override bool ysgbq
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Both this method and FaultNodes call hdtvb first. They touch the nodes only if
		/// rbunt.bysad() then returns true. This method goes send, receive, control; FaultNodes
		/// goes receive, send, control.
		/// </summary>
		protected virtual void CompleteNodes()
		{
			this.hdtvb();
			if (!this.rbunt.bysad())
			{
				return;
			}
			CompleteNode(this.sendNode);
			CompleteNode(this.receiveNode);
			CompleteNode(this.controlNode);
		}

		protected virtual void FaultNodes(Exception error)
		{
			this.hdtvb();
			if (!this.rbunt.bysad())
			{
				return;
			}
			FaultNode(this.receiveNode, error);
			FaultNode(this.sendNode, error);
			FaultNode(this.controlNode, error);
		}

		protected override async Task<Task> ytjgj()
		{
			// Only the first caller passes this check; later callers get the same completion
			// task back instead of running shutdown again, and do not settle it early.
			if (!this.rbunt.yjrer())
			{
				return this.rbunt.bquwv;
			}
			try
			{
				try
				{
					// A channel that was never started is started here, so the shutdown steps
					// below always run after gynvi.
					if (!this.rbunt.szypw)
					{
						this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Start was not called.");
						this.gynvi();
					}
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Shutting down.");
					// Each step waits for the previous one: ShutdownAsync, cyzbq, psxyq, settling
					// the nodes from the state in tovbx, awaiting the dataflow task, opening the
					// gate and completing the actor node, awaiting that node, disposing the pools,
					// then calling mnhbf on each request left in bhjzf.
					await lvnyt.ehvvb(new Func<Task>(this.ShutdownAsync)).ConfigureAwait(false);
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Stopping communication.");
					this.rbunt.cyzbq();
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Scheduling cancel.");
					await lvnyt.ehvvb(new Func<Task>(this.psxyq)).ConfigureAwait(false);
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Completing DataFlow.");
					zgxpz<Exception> completionState = this.rbunt.tovbx;
					completionState.nxdsh(new Action<Exception>(this.OnDataFlowFaulted), new Action(this.OnDataFlowCompleted));
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Awaiting DataFlow main task.");
					await lvnyt.ehvvb(this.dataFlowCompletion).ConfigureAwait(false);
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Completing actor node.");
					this.actorNodeGate.rzjxo();
					await lvnyt.ehvvb(new Func<Task>(this.actorNode.npxmt)).ConfigureAwait(false);
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Awaiting actor node.");
					await lvnyt.ehvvb(new Func<Task>(this.GetActorNodeCompletion)).ConfigureAwait(false);
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SelfStartReceiveMessage pool.");
					lvnyt.vwlmm(new Action(this.DisposeReceiveMessagePool));
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SelfStartSendMessage pool.");
					lvnyt.vwlmm(new Action(this.DisposeSendMessagePool));
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying ReceiveDataRequest pool.");
					lvnyt.vwlmm(new Action(this.DisposeReceiveRequestPool));
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SendDataRequest pool.");
					lvnyt.vwlmm(new Action(this.DisposeSendRequestPool));
					this.pstad.xoote(LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Canceling remaining requests.");
					foreach (vywek request in this.bhjzf)
					{
						lvnyt.vwlmm(new Action(request.mnhbf));
					}
				}
				catch (Exception ex)
				{
					// A failing step skips all the steps after it. The nodes are then faulted with
					// that exception, and if faulting also fails, that failure is only logged.
					orxgn.kaavb(this.pstad, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while disposing: {0}", new object[]
					{
						ex
					});
					try
					{
						this.FaultNodes(ex);
					}
					catch (Exception ex2)
					{
						orxgn.kaavb(this.pstad, LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while setting faulted: {0}", new object[]
						{
							ex2
						});
					}
				}
			}
			finally
			{
				// This also runs after an exception, so fmlzp is called whenever bquwv is still
				// not completed at this point.
				if (!this.rbunt.bquwv.IsCompleted)
				{
					this.rbunt.fmlzp();
				}
			}
			return this.rbunt.bquwv;
		}

		/// <summary>
		/// The message is wrapped and offered to the actor node with priority wukic. If rsrxm
		/// refuses it, the caller gets the faulted task from RejectMessageAsync and gvish is never
		/// called. In mode dzirg the caller gets nhwgw.usfat at once instead of waiting for the
		/// message's completion.
		/// </summary>
		protected override Task<int> svhdy(mapee message, yxyak<int> completion, rlmpp mode)
		{
			aydjw<mapee> item = cbrnc.rxpkl<mapee>(message);
			if (!this.actorNode.rsrxm(item, orkpq.wukic))
			{
				return this.RejectMessageAsync();
			}
			this.actorNode.gvish(item, orkpq.wukic);
			if (mode == rlmpp.dzirg)
			{
				return nhwgw.usfat;
			}
			return completion.mrjtn;
		}

		/// <summary>
		/// Returns -1 every time, once xxhcv finishes. If the send node's rsrxm refuses the
		/// request, a Tls13Exception wrapping an InvalidOperationException is thrown and nothing is
		/// posted.
		/// </summary>
		protected override async Task<int> ktuxc(aydjw<ffgej> request, frvws priority)
		{
			if (!this.sendNode.rsrxm(request, priority))
			{
				throw Tls13Exception.CreateGeneralTls13Exception(new InvalidOperationException(SendInputRejectedMessage));
			}
			await this.sendNode.xxhcv(request, priority).ConfigureAwait(false);
			return -1;
		}

		protected override void hdtvb()
		{
			this.rbunt.bmlcw(wbvdp.yarxu);
		}

		/// <summary>
		/// This is the receive twin of ktuxc: the same refusal check, the same -1 result, and a
		/// different error message.
		/// </summary>
		protected override async Task<int> hqgeg(aydjw<kbzmu> request, frvws priority)
		{
			if (!this.receiveNode.rsrxm(request, priority))
			{
				throw Tls13Exception.CreateGeneralTls13Exception(new InvalidOperationException(ReceiveInputRejectedMessage));
			}
			await this.receiveNode.xxhcv(request, priority).ConfigureAwait(false);
			return -1;
		}

		/// <summary>
		/// Calls vhbhl on the xsofp of every parked receive request, each through lvnyt.flieg, and
		/// empties the queue before the base method runs.
		/// </summary>
		protected override void nftzp()
		{
			qprcj.kptkl<tctdo>(this.pendingReceiveRequests, delegate(tctdo request)
			{
				lvnyt.flieg<bool>(() => request.xsofp.vhbhl());
			});
			this.pendingReceiveRequests.Clear();
			base.nftzp();
		}

		/// <summary>
		/// Clears lbsne, then works through the queue from its head. Entries whose task has already
		/// completed are dropped. Each other entry is registered through eietk with the current
		/// smmgw and then dequeued. If that registration sets lbsne again, the request it produced
		/// goes to the receive node and the rest stay queued. Example: with the queue [A done, B
		/// pending, C pending], A is dropped and B is registered. If lbsne is then set, B is
		/// forwarded and C waits for the next call.
		/// </summary>
		protected override Task ccoqm()
		{
			wbvdp.anmzv registration = default(wbvdp.anmzv);
			try
			{
				this.lbsne = false;
				while (this.pendingReceiveRequests.Count != 0)
				{
					tctdo request = this.pendingReceiveRequests.Peek();
					if (request.xsofp.mrjtn.IsCompleted)
					{
						this.pendingReceiveRequests.Dequeue();
					}
					else
					{
						registration = this.eietk(request.dqgzp, this.smmgw, request.xsofp, request.nfguo, request.wyxfs);
						this.pendingReceiveRequests.Dequeue();
						if (this.lbsne)
						{
							return this.hqgeg(cbrnc.rxpkl<kbzmu>(registration.aktir), registration.sfztm);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A registration that created a request gets the exception through srkpq before
				// the exception is rethrown.
				if (registration.aktir != null)
				{
					registration.aktir.srkpq(ex);
				}
				throw;
			}
			return nhwgw.ppjfs;
		}

		/// <summary>
		/// Every call gets a fresh completion. The caller's mode decides whether svhdy returns that
		/// completion's task or an immediate one.
		/// </summary>
		protected override Task<int> sscuw(gaksa<byte> buffer, rlmpp mode, CancellationToken cancellationToken, TimeSpan timeout)
		{
			yxyak<int> completion = new yxyak<int>();
			Tls13DataFlowChannel.SelfStartReceiveMessage message = this.receiveMessagePool.zsoop();
			message.Initialize(this, buffer, cancellationToken, timeout, completion, this.receiveMessagePool);
			return this.svhdy(message, completion, mode);
		}

		private Task OnActorNodeFaulted(Exception error)
		{
			// The error goes through librg.vexfw and re-enters the actor node with priority wukic.
			return this.actorNode.xxhcv(librg.vexfw(error), orkpq.wukic);
		}

		private static Task IgnoreMessage(object message, frvws priority)
		{
			try
			{
				return nhwgw.ppjfs;
			}
			catch (Exception)
			{
			}
			return nhwgw.ppjfs;
		}

		/// <summary>
		/// Both helpers run their node call through lvnyt.vwlmm.
		/// </summary>
		private static void FaultNode(yvfdz node, Exception error)
		{
			lvnyt.vwlmm(delegate()
			{
				node.rzbit(error);
			});
		}

		private static void CompleteNode(yvfdz node)
		{
			lvnyt.vwlmm(new Action(node.asori));
		}

		/// <summary>
		/// If the actor node's completion task is already faulted, its exception becomes the inner
		/// exception; otherwise a new InvalidOperationException does. The error goes to uduuy
		/// before it is thrown, so the returned task faults with that same exception.
		/// </summary>
		private async Task<int> RejectMessageAsync()
		{
			Exception innerException;
			if (this.actorNode.kwqvn.IsFaulted)
			{
				innerException = this.actorNode.kwqvn.Exception;
			}
			else
			{
				innerException = new InvalidOperationException();
			}
			Tls13Exception error = Tls13Exception.CreateGeneralTls13Exception(innerException);
			await this.uduuy.Invoke(error, orkpq.wukic).ConfigureAwait(false);
			throw error;
		}

		private void OnDataFlowFaulted(Exception error)
		{
			// An hnmzu error completes the nodes as in a normal end. Any other error faults all
			// three nodes with it.
			if (error is hnmzu)
			{
				lvnyt.vwlmm(new Action(this.CompleteNodes));
			}
			else
			{
				lvnyt.vwlmm(delegate()
				{
					this.FaultNodes(error);
				});
			}
		}

		private void OnDataFlowCompleted()
		{
			lvnyt.vwlmm(new Action(this.CompleteNodes));
		}

		/// <summary>
		/// Returns the actor node's completion task so that lvnyt.ehvvb can await it in ytjgj.
		/// </summary>
		private Task GetActorNodeCompletion()
		{
			return this.actorNode.kwqvn;
		}

		private void DisposeReceiveMessagePool()
		{
			this.receiveMessagePool.Dispose();
		}

		private void DisposeSendMessagePool()
		{
			this.sendMessagePool.Dispose();
		}

		private void DisposeReceiveRequestPool()
		{
			this.ReceiveRequestPool.Dispose();
		}

		private void DisposeSendRequestPool()
		{
			this.SendRequestPool.Dispose();
		}

		private const string ChannelName = "TlsDataFlowChannel (1.3)";

		private const string SendInputRejectedMessage = "SendAsync - could not accept input.";

		private const string ReceiveInputRejectedMessage = "ReceiveAsync - could not accept input.";

		private readonly fbicn<aydjw<mapee>> actorNode;

		private readonly Func<Task> dataFlowCompletion;

		private readonly psjht actorNodeGate;

		private readonly lahwh<object> controlNode;

		private readonly Func<aydjw<mapee>, frvws, Task> messageHandler;

		private readonly lahwh<aydjw<kbzmu>> receiveNode;

		/// <summary>
		/// Receive requests parked while lbsne was set. Only ccoqm dequeues from here, and nftzp
		/// empties it.
		/// </summary>
		private readonly Queue<tctdo> pendingReceiveRequests;

		private readonly lahwh<aydjw<ffgej>> sendNode;

		private static readonly Func<kbzmu> CreateReceiveRequest = new Func<kbzmu>(kbzmu.oivll);

		private static readonly Func<ffgej> CreateSendRequest = new Func<ffgej>(ffgej.yfubs);

		private readonly dcbab<kbzmu> receiveRequestPool;

		private readonly dcbab<ffgej> sendRequestPool;

		private readonly dcbab<Tls13DataFlowChannel.SelfStartSendMessage> sendMessagePool;

		private readonly dcbab<Tls13DataFlowChannel.SelfStartReceiveMessage> receiveMessagePool;

		/// <summary>
		/// One queued send. When the actor node runs it, it builds and forwards a send request and
		/// then advances the channel's context. Its kind is rtmmt and its priority is zlnpg.
		/// </summary>
		private class SelfStartSendMessage : ulldv, mapee
		{
			public Task ealeo(uajfs visitor)
			{
				return visitor.xtxln(this);
			}

			public qyixt ifzxx
			{
				get
				{
					return qyixt.rtmmt;
				}
			}

			public yxyak<int> bipzo
			{
				get
				{
					return this.completion;
				}
				private set
				{
					this.completion = value;
				}
			}

			public async Task mavpd()
			{
				try
				{
					try
					{
						this.channel.ucmsz();
						// contextBefore is applied to the shared smmgw before the request is
						// built. contextAfter is applied only after ktuxc succeeds, so a failed
						// send leaves smmgw as it was after the first step.
						zgxpz<rlcgp> context = this.contextBefore.rhgwf(this.channel.smmgw);
						wbvdp.cbxvj request = this.channel.snwth(this.data, context, this.bipzo, CancellationToken.None);
						await this.channel.ktuxc(request.brukf, request.zdude).ConfigureAwait(false);
						this.channel.smmgw = this.contextAfter.rhgwf(this.channel.smmgw);
					}
					catch (Exception ex)
					{
						// A failure is recorded on the completion and not rethrown, so the actor
						// node does not see it.
						this.bipzo.kxudl(ex);
					}
				}
				finally
				{
					if (this.isInternal)
					{
						// Internal sends always release the shared completion here, whether they
						// succeeded or failed; the counterpart on failure before posting is
						// rbunt.orcap in yrfgs.
						this.channel.rbunt.vekeo(null);
					}
				}
			}

			/// <summary>
			/// Every field is overwritten, so an instance taken from the pool carries nothing from
			/// its earlier use.
			/// </summary>
			public void Initialize(Tls13DataFlowChannel channel, xiaol data, zgxpz<rlcgp> contextBefore, zgxpz<rlcgp> contextAfter, yxyak<int> completion, bool isInternal, dcbab<Tls13DataFlowChannel.SelfStartSendMessage> pool)
			{
				this.channel = channel;
				this.data = data;
				this.contextBefore = contextBefore;
				this.contextAfter = contextAfter;
				this.bipzo = completion;
				this.isInternal = isInternal;
				this.pool = pool;
			}

			/// <summary>
			/// The instance goes back to the pool only when fxdsh.bkdsg is true and a pool is set.
			/// pool is cleared afterwards, so a second call cannot return it twice.
			/// </summary>
			public void uaqhf()
			{
				if (fxdsh.bkdsg && this.pool != null)
				{
					this.pool.rglho(this);
				}
				this.pool = null;
			}

			public frvws gsupp()
			{
				return orkpq.zlnpg;
			}

			private Tls13DataFlowChannel channel;

			private xiaol data;

			private zgxpz<rlcgp> contextBefore;

			private zgxpz<rlcgp> contextAfter;

			private bool isInternal;

			private dcbab<Tls13DataFlowChannel.SelfStartSendMessage> pool;

			private yxyak<int> completion;
		}

		/// <summary>
		/// One queued receive, of kind kvgxw and priority xqxzb. It either parks itself or
		/// registers straight away.
		/// </summary>
		private class SelfStartReceiveMessage : ulldv, mapee
		{
			public Task ealeo(uajfs visitor)
			{
				return visitor.xtxln(this);
			}

			public qyixt ifzxx
			{
				get
				{
					return qyixt.kvgxw;
				}
			}

			public yxyak<int> bipzo
			{
				get
				{
					return this.completion;
				}
				private set
				{
					this.completion = value;
				}
			}

			public Task mavpd()
			{
				try
				{
					this.channel.eanhy();
					// While lbsne is set, the read is parked as a tctdo holding the same buffer,
					// completion, token and timeout, and control returns at once. ccoqm registers
					// it later.
					if (this.channel.lbsne)
					{
						tctdo request = new tctdo(this.buffer, this.bipzo, this.cancellationToken, this.timeout);
						this.channel.pendingReceiveRequests.Enqueue(request);
						return nhwgw.ppjfs;
					}
					zgxpz<rlcgp> context = this.channel.smmgw;
					wbvdp.anmzv registration = this.channel.eietk(this.buffer, context, this.bipzo, this.cancellationToken, this.timeout);
					// A registration without aktir produced no request to forward, so only a
					// finished task is returned.
					if (registration.aktir != null)
					{
						return this.channel.hqgeg(cbrnc.rxpkl<kbzmu>(registration.aktir), registration.sfztm);
					}
					return nhwgw.ppjfs;
				}
				catch (Exception ex)
				{
					// Unlike the send message, the exception is both recorded on the completion
					// and rethrown.
					this.bipzo.kxudl(ex);
					throw;
				}
			}

			public void Initialize(Tls13DataFlowChannel channel, gaksa<byte> buffer, CancellationToken cancellationToken, TimeSpan timeout, yxyak<int> completion, dcbab<Tls13DataFlowChannel.SelfStartReceiveMessage> pool)
			{
				this.channel = channel;
				this.buffer = buffer;
				this.cancellationToken = cancellationToken;
				this.timeout = timeout;
				this.bipzo = completion;
				this.pool = pool;
			}

			/// <summary>
			/// This follows the same return rule as the send message's uaqhf: the instance returns
			/// to the pool at most once.
			/// </summary>
			public void uaqhf()
			{
				if (fxdsh.bkdsg && this.pool != null)
				{
					this.pool.rglho(this);
				}
				this.pool = null;
			}

			public frvws gsupp()
			{
				return orkpq.xqxzb;
			}

			private Tls13DataFlowChannel channel;

			private gaksa<byte> buffer;

			private CancellationToken cancellationToken;

			private TimeSpan timeout;

			private dcbab<Tls13DataFlowChannel.SelfStartReceiveMessage> pool;

			private yxyak<int> completion;
		}
	}
}

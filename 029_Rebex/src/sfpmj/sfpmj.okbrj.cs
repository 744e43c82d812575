/*
 * Runs TLS 1.3 send and receive work through one control node on its own actor. cxdhy and votpj
 * take pooled messages, fill them and post them with omcjn. When the actor runs a message, it
 * builds a pooled request and hands it to the send or receive data node through mwpja or gjfat.
 * Receive messages that arrive while cqfhw is set wait in pendingReceives until lfkbt replays them
 * in order. kawmh shuts down in a fixed order: start if needed, ShutdownAsync, stop and lazrd,
 * hook data-flow completion, await mainTask, complete actor and control node, await it, then
 * dispose the pools and cancel leftover requests.
 */
namespace sfpmj {
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using System.Threading.Tasks;
  using Rebex.Net.Tls13;

  /// <summary>
  /// The overrides here supply request creation, message posting, the replay of queued receives and
  /// the shutdown sequence for the base yxlni.
  /// </summary>
  internal class okbrj : yxlni {
    /// <summary>
    /// Returned by hiqfo, so it is also the first value that ToString prints.
    /// </summary>
    private const string TraceTitle = "TlsDataFlowChannel (1.3)";
    /// <summary>
    /// Wrapped in a Tls13Exception when sendDataNode refuses an item in jgsfr.
    /// </summary>
    private const string SendNoMatchMessage = "SendAsync - could not accept input.";
    /// <summary>
    /// Wrapped in a Tls13Exception when receiveDataNode refuses an item in jgsfr.
    /// </summary>
    private const string ReceiveNoMatchMessage = "ReceiveAsync - could not accept input.";

    /// <summary>
    /// Every posted message passes through this node, and its handler runs on actor. Shutdown
    /// awaits its completion task zgzer, and FailStateMachine reads the fault from that same task.
    /// </summary>
    private readonly ghyfp<dfxab<evqcf>> controlNode;
    /// <summary>
    /// Comes from the constructor data; shutdown step 1 awaits it after registering the data-flow
    /// completion callbacks.
    /// </summary>
    private readonly Func<Task> mainTask;
    /// <summary>
    /// Started by nvmft in the constructor and completed by lvqlq in shutdown step 2, just before
    /// the control node is told to complete.
    /// </summary>
    private readonly pscop actor;
    private readonly kumgi<object> completionNode;
    private readonly Func<dfxab<evqcf>, umqzw, Task> actorHandler;
    private readonly kumgi<dfxab<gnmuq>> receiveDataNode;
    /// <summary>
    /// Receive messages that arrived while cqfhw was true, kept in arrival order; lfkbt drains it
    /// and iafaz cancels and clears it.
    /// </summary>
    private readonly Queue<odpxi> pendingReceives;
    private readonly kumgi<dfxab<uqtfv>> sendDataNode;
    private readonly iidru<gnmuq> receiveRequestPool;
    private readonly iidru<uqtfv> sendRequestPool;
    private readonly iidru<SelfStartSendMessage> sendMessagePool;
    private readonly iidru<SelfStartReceiveMessage> receiveMessagePool;
    /// <summary>
    /// Factory delegates handed to the request pools.
    /// </summary>
    private static readonly Func<gnmuq> createReceiveRequest = gnmuq.epvoa;
    private static readonly Func<uqtfv> createSendRequest = uqtfv.codwa;

    /// <summary>
    /// actor is created and started before controlNode, because the control node is built around
    /// it, and actorHandler is assigned before it is passed in.
    /// </summary>
    public okbrj(zdsic tlsDataFlowChannelData) : base(tlsDataFlowChannelData) {
      receiveDataNode = tlsDataFlowChannelData.vpoye.blrdd();
      sendDataNode = tlsDataFlowChannelData.fnpyk.blrdd();
      completionNode = tlsDataFlowChannelData.ioxke.blrdd();
      mainTask = tlsDataFlowChannelData.wlssp;
      actor = new pscop();
      actor.nvmft();
      actorHandler = fwwdz;
      // The inner node invokes actorHandler (fwwdz) for items that CanHandle admits;
      // CompleteControlAsync and FaultControlAsync are the completion and fault callbacks.
      controlNode = wytzg.aithu<dfxab<evqcf>>(
        zldoc.gwmok<dfxab<evqcf>>(actorHandler, ruyjy.qyjjc, CanHandle),
        CompleteControlAsync,
        FaultControlAsync,
        actor);
      pendingReceives = new Queue<odpxi>();
      // Each pool gets the argument 3 and a factory. Requests receive their pool in cnsxl or
      // htium; messages keep theirs and give themselves back in pzmua.
      sendRequestPool = new kfrny<uqtfv>(3, createSendRequest);
      receiveRequestPool = new kfrny<gnmuq>(3, createReceiveRequest);
      sendMessagePool = new kfrny<SelfStartSendMessage>(3, CreateSendMessage);
      receiveMessagePool = new kfrny<SelfStartReceiveMessage>(3, CreateReceiveMessage);
    }

    /// <summary>
    /// The protected accessors expose the private nodes, main task and request pools to derived
    /// types; the request-pool disposers below go through mlxdk and fpgod.
    /// </summary>
    protected kumgi<dfxab<evqcf>> htyjr {
      get {
        return controlNode;
      }
    }

    protected kumgi<object> ylvvf {
      get {
        return completionNode;
      }
    }

    protected kumgi<dfxab<gnmuq>> rnbnx {
      get {
        return receiveDataNode;
      }
    }

    protected kumgi<dfxab<uqtfv>> hwndl {
      get {
        return sendDataNode;
      }
    }

    protected Func<Task> ctixa {
      get {
        return mainTask;
      }
    }

    protected iidru<gnmuq> mlxdk {
      get {
        return receiveRequestPool;
      }
    }

    protected iidru<uqtfv> fpgod {
      get {
        return sendRequestPool;
      }
    }

    /// <summary>
    /// Takes a fresh id from cvnda and a scope from zoppk that combines the caller's token with
    /// xnbio. The request gets the scope's token and jflli, hqfry (which ToString labels
    /// ConnectionId) and its own pool.
    /// </summary>
    protected override uqtfv yzorr(zxkyg connection, cepcd<udgwr> state, hsxvj<int> completion, CancellationToken cancellationToken) {
      long requestId = cvnda();
      yxlni.keqqd scope = zoppk(cancellationToken, xnbio);
      uqtfv request = sendRequestPool.yfakv();
      request.cnsxl(connection, hqfry, requestId, state, completion, scope.ugwra.Token, scope.jflli, ivtdx.jxwme, sendRequestPool);
      return request;
    }

    /// <summary>
    /// Works like yzorr but uses tmxic for the scope. The timeout is cast to whole milliseconds,
    /// which truncates: 2500.7 ms becomes 2500.
    /// </summary>
    protected override gnmuq fmvfn(vahyc<byte> data, cepcd<udgwr> state, hsxvj<int> completion, CancellationToken cancellationToken, TimeSpan timeout, bool flag) {
      long requestId = cvnda();
      yxlni.keqqd scope = zoppk(cancellationToken, tmxic);
      gnmuq request = receiveRequestPool.yfakv();
      request.htium(data, hqfry, requestId, state, completion, scope.ugwra.Token, scope.jflli, (int)timeout.TotalMilliseconds, flag, receiveRequestPool);
      return request;
    }

    /// <summary>
    /// With useSharedCompletion the task comes from hioca.bnxks instead of a new hsxvj. Mode sypea
    /// makes omcjn return that completion's task, so the caller waits for the send itself.
    /// </summary>
    protected override Task<int> cxdhy(zxkyg connection, cepcd<udgwr> beforeSend, cepcd<udgwr> afterSend, bool useSharedCompletion) {
      bool failed = false;
      try {
        hsxvj<int> completion = useSharedCompletion ? hioca.bnxks : new hsxvj<int>();
        xbftd.mgalv(completion.kezku);
        SelfStartSendMessage message = sendMessagePool.yfakv();
        message.fjzod(this, connection, beforeSend, afterSend, completion, useSharedCompletion, sendMessagePool);
        return omcjn(message, completion, fivxp.sypea);
      } catch (Exception) {
        failed = true;
        throw;
      } finally {
        // If posting failed with the shared completion already taken, hioca.rytmn releases it,
        // since no message will ever finish it.
        if (failed && useSharedCompletion)
          hioca.rytmn();
      }
    }

    public override cepcd<kumgi<dfxab<evqcf>>> tvcsm {
      get {
        kumgi<dfxab<evqcf>> node = controlNode;
        return node;
      }
    }

    /// <summary>
    /// hioca.nnbbs must return true or the call throws. Only then are the receive, send and
    /// completion nodes started with kqkyt, followed by hioca.bejbl. Shutdown calls this itself
    /// when hioca.bhrwk is false.
    /// </summary>
    public override void drnzc() {
      bool started = hioca.nnbbs();
      if (!started)
        throw new InvalidOperationException("Could not start node. ");
      receiveDataNode.kqkyt();
      sendDataNode.kqkyt();
      completionNode.kqkyt();
      hioca.bejbl();
    }

    public override string ToString() {
      string format = "Name: {0} - ReceiveNode name: {1} - SendNode name: {2} - ConnectionId: {3} - RequestId {4}";
      object[] args = new object[5];
      args[0] = hiqfo;
      args[1] = wzqjx.kidnr(receiveDataNode);
      args[2] = wzqjx.kidnr(sendDataNode);
      args[3] = hqfry;
      args[4] = xentw;
      return njxjd.gdgwo(format, args);
    }

    /// <summary>
    /// The lambda goes through kpmkz with mode sypea, so the returned task is completion's: zuwod()
    /// when zevzq() is true, otherwise 0.
    /// </summary>
    public override Task<int> vxpof() {
      hsxvj<int> completion = new hsxvj<int>();
      return kpmkz(() => {
        if (zevzq())
          completion.jmvqk(zuwod());
        else
          completion.jmvqk(0);
        return nxgbu.sycne;
      }, completion, fivxp.sypea);
    }

    public override string hiqfo {
      get {
        return TraceTitle;
      }
    }

    protected override bool aqubt {
      get {
        return true;
      }
    }

    /// <summary>
    /// gwbsp runs first. Only when hioca.uweyo() returns true are the send, receive and completion
    /// nodes completed, each scheduled through jcigr.nkoaj rather than run inline.
    /// </summary>
    protected virtual void ghezl() {
      gwbsp();
      if (!hioca.uweyo())
        return;
      CompleteNodeLater(sendDataNode);
      CompleteNodeLater(receiveDataNode);
      CompleteNodeLater(completionNode);
    }

    /// <summary>
    /// Mirrors ghezl but faults the receive, send and completion nodes with the given exception.
    /// </summary>
    protected virtual void gqjqm(Exception exception) {
      gwbsp();
      if (!hioca.uweyo())
        return;
      FaultNodeLater(receiveDataNode, exception);
      FaultNodeLater(sendDataNode, exception);
      FaultNodeLater(completionNode, exception);
    }

    /// <summary>
    /// The outer task finishes when the shutdown steps end. Its result is hioca.zcint, or the
    /// already-running shutdown's zcint when hioca.bkujt refuses to start a new one.
    /// </summary>
    protected override Task<Task> kawmh() {
      ShutdownStateMachine stateMachine = default(ShutdownStateMachine);
      stateMachine.owner = this;
      stateMachine.builder = zhdoz<Task>.omkir();
      stateMachine.state = -1;
      zhdoz<Task> builder = stateMachine.builder;
      builder.tgnzd(ref stateMachine);
      return stateMachine.builder.bwuwl;
    }

    /// <summary>
    /// The message is offered to controlNode with jgsfr before vgprh posts it. If it is refused,
    /// the returned task comes from FailRejectedAsync and faults. Mode tvvnm returns nxgbu.jbxes at
    /// once; any other mode returns the message's completion task.
    /// </summary>
    protected override Task<int> omcjn(evqcf message, hsxvj<int> completion, fivxp mode) {
      dfxab<evqcf> item = quhjx.fzlzl<evqcf>(message);
      if (!controlNode.jgsfr(item, tqsia.zvuxs)) {
        return FailRejectedAsync();
      }
      controlNode.vgprh(item, tqsia.zvuxs);
      if (mode != fivxp.tvvnm)
        return completion.kezku;
      return nxgbu.jbxes;
    }

    /// <summary>
    /// Runs SendDataStateMachine. Its task faults when sendDataNode refuses the item, and otherwise
    /// ends with -1 once rzygu has finished.
    /// </summary>
    protected override Task<int> mwpja(dfxab<uqtfv> item, umqzw mode) {
      SendDataStateMachine stateMachine = default(SendDataStateMachine);
      stateMachine.owner = this;
      stateMachine.item = item;
      stateMachine.mode = mode;
      stateMachine.builder = zhdoz<int>.omkir();
      stateMachine.state = -1;
      zhdoz<int> builder = stateMachine.builder;
      builder.tgnzd(ref stateMachine);
      return stateMachine.builder.bwuwl;
    }

    protected override void gwbsp() {
      hioca.nvvwf(umkjv);
    }

    /// <summary>
    /// Same as mwpja, but goes through receiveDataNode.
    /// </summary>
    protected override Task<int> gjfat(dfxab<gnmuq> item, umqzw mode) {
      ReceiveDataStateMachine stateMachine = default(ReceiveDataStateMachine);
      stateMachine.owner = this;
      stateMachine.item = item;
      stateMachine.mode = mode;
      stateMachine.builder = zhdoz<int>.omkir();
      stateMachine.state = -1;
      zhdoz<int> builder = stateMachine.builder;
      builder.tgnzd(ref stateMachine);
      return stateMachine.builder.bwuwl;
    }

    /// <summary>
    /// Each queued receive's completion is canceled before the queue is cleared, and only then does
    /// the base cleanup run.
    /// </summary>
    protected override void iafaz() {
      acdrt.qwlbc<odpxi>(pendingReceives, CancelPending);
      pendingReceives.Clear();
      base.iafaz();
    }

    /// <summary>
    /// Clears cqfhw, then replays queued receives oldest first. An item whose completion is already
    /// done is dropped unprocessed. Any other item goes to phvrp with the current okxnq and is
    /// dequeued after it returns. If that sets cqfhw again, the request is sent through gjfat and
    /// the rest stay queued for the next call. Example: with [A done, B, C], A is dropped and B is
    /// processed; if cqfhw comes back set, C waits.
    /// </summary>
    protected override Task lfkbt() {
      yxlni.vtwdp result = default(yxlni.vtwdp);
      try {
        cqfhw = false;
        while (pendingReceives.Count != 0) {
          odpxi pending = pendingReceives.Peek();
          hsxvj<int> completion = pending.pqdnb;
          if (completion.kezku.IsCompleted) {
            pendingReceives.Dequeue();
            continue;
          }
          result = phvrp(pending.wmuan, okxnq, pending.pqdnb, pending.yzlxr, pending.weoyr);
          pendingReceives.Dequeue();
          if (cqfhw) {
            return gjfat(quhjx.fzlzl<gnmuq>(result.djlxd), result.yttwl);
          }
        }
      } catch (Exception ex) {
        // A request already taken into result is given the exception through vsmwg before it is
        // rethrown.
        if (result.djlxd != null)
          result.djlxd.vsmwg(ex);
        throw;
      }
      return nxgbu.sycne;
    }

    /// <summary>
    /// Each call gets its own completion, and the caller's mode decides whether it waits for the
    /// receive or gets nxgbu.jbxes back at once.
    /// </summary>
    protected override Task<int> votpj(vahyc<byte> data, fivxp mode, CancellationToken cancellationToken, TimeSpan timeout) {
      hsxvj<int> completion = new hsxvj<int>();
      SelfStartReceiveMessage message = receiveMessagePool.yfakv();
      message.eglpa(this, data, cancellationToken, timeout, completion, receiveMessagePool);
      return omcjn(message, completion, mode);
    }

    /// <summary>
    /// The exception is wrapped by ihrut.gslba and pushed into controlNode with mode zvuxs.
    /// </summary>
    private Task FaultControlAsync(Exception exception) {
      return controlNode.rzygu(ihrut.gslba(exception), tqsia.zvuxs);
    }

    /// <summary>
    /// Scheduling through jcigr.nkoaj keeps the node's fault from running inside the caller's
    /// stack; CompleteNodeLater does the same for completion.
    /// </summary>
    private static void FaultNodeLater(lxbuo node, Exception exception) {
      jcigr.nkoaj(new Action(() => node.gzfdi(exception)));
    }

    private static void CompleteNodeLater(lxbuo node) {
      jcigr.nkoaj(new Action(node.iwrqv));
    }

    /// <summary>
    /// Builds a Tls13Exception from the control node's fault, or from a new
    /// InvalidOperationException if it has none. It passes that to kisdp, and the returned task
    /// then faults with it.
    /// </summary>
    private Task<int> FailRejectedAsync() {
      FailStateMachine stateMachine = default(FailStateMachine);
      stateMachine.owner = this;
      stateMachine.builder = zhdoz<int>.omkir();
      stateMachine.state = -1;
      zhdoz<int> builder = stateMachine.builder;
      builder.tgnzd(ref stateMachine);
      return stateMachine.builder.bwuwl;
    }

    /// <summary>
    /// An item is always accepted when gftyk or lcfig.thltw is true; otherwise
    /// udepf.pxghj(item.lcfig) decides.
    /// </summary>
    private static bool CanHandle(dfxab<evqcf> item, umqzw mode) {
      if (!item.gftyk && !item.lcfig.thltw)
        return udepf.pxghj(item.lcfig);
      return true;
    }

    private static Task CompleteControlAsync() {
      return nxgbu.sycne;
    }

    private static SelfStartSendMessage CreateSendMessage() {
      return new SelfStartSendMessage();
    }

    private static SelfStartReceiveMessage CreateReceiveMessage() {
      return new SelfStartReceiveMessage();
    }

    /// <summary>
    /// Registered in shutdown step 1. An ajbdh fault counts as normal completion and runs ghezl;
    /// any other exception faults the nodes through gqjqm. Both are scheduled, not run inline.
    /// </summary>
    private void OnDataFlowFaulted(Exception exception) {
      if (exception is ajbdh) {
        jcigr.nkoaj(new Action(ghezl));
        return;
      }
      jcigr.nkoaj(new Action(() => gqjqm(exception)));
    }

    private void OnDataFlowCompleted() {
      jcigr.nkoaj(new Action(ghezl));
    }

    /// <summary>
    /// Awaited in shutdown step 3, after yluyp asked the control node to complete.
    /// </summary>
    private Task GetControlCompletion() {
      return controlNode.zgzer;
    }

    /// <summary>
    /// These four disposers run only after every awaited shutdown step has finished without an
    /// exception.
    /// </summary>
    private void DisposeReceiveMessagePool() {
      receiveMessagePool.Dispose();
    }

    private void DisposeSendMessagePool() {
      sendMessagePool.Dispose();
    }

    private void DisposeReceiveRequestPool() {
      mlxdk.Dispose();
    }

    private void DisposeSendRequestPool() {
      fpgod.Dispose();
    }

    /// <summary>
    /// Runs the cancel through jcigr.tawbk; iafaz calls this for each queued receive.
    /// </summary>
    private static void CancelPending(odpxi pending) {
      jcigr.tawbk<bool>(() => pending.pqdnb.fpbdl());
    }

    /// <summary>
    /// Pooled message that cxdhy posts. fjzod must fill it after it leaves the pool, because every
    /// field is overwritten there. The actor runs axzgz, and pzmua hands it back.
    /// </summary>
    private class SelfStartSendMessage : iddeg, evqcf {
      private okbrj channel;
      private zxkyg connection;
      private cepcd<udgwr> beforeSend;
      private cepcd<udgwr> afterSend;
      private bool usesSharedCompletion;
      private iidru<SelfStartSendMessage> pool;
      private hsxvj<int> completion;

      /// <summary>
      /// Double dispatch: the visitor picks its inltt overload for this message type.
      /// </summary>
      public Task jyqlv(tfzmf visitor) {
        return visitor.inltt(this);
      }

      public lbwqv jpunn {
        get {
          return lbwqv.rgirt;
        }
      }

      public hsxvj<int> mnzjs {
        get {
          return completion;
        }
        private set {
          completion = value;
        }
      }

      /// <summary>
      /// Runs SendStateMachine. Send failures go into mnzjs rather than into the returned task.
      /// </summary>
      public Task axzgz() {
        SendStateMachine stateMachine = default(SendStateMachine);
        stateMachine.owner = this;
        stateMachine.builder = zpmhd.ywpix();
        stateMachine.state = -1;
        zpmhd builder = stateMachine.builder;
        builder.dhuux(ref stateMachine);
        return stateMachine.builder.ioykd;
      }

      public void fjzod(okbrj channel, zxkyg connection, cepcd<udgwr> beforeSend, cepcd<udgwr> afterSend, hsxvj<int> completion, bool usesSharedCompletion, iidru<SelfStartSendMessage> pool) {
        this.channel = channel;
        this.connection = connection;
        this.beforeSend = beforeSend;
        this.afterSend = afterSend;
        mnzjs = completion;
        this.usesSharedCompletion = usesSharedCompletion;
        this.pool = pool;
      }

      /// <summary>
      /// The pool is cleared after the check, so a second call does not return the same object to
      /// the pool twice.
      /// </summary>
      public void pzmua() {
        if (riujb.bunxq && pool != null)
          pool.naquz(this);
        pool = null;
      }

      public umqzw ueptq() {
        return tqsia.naogk;
      }

      public SelfStartSendMessage() {
      }

      private struct SendStateMachine : mhwby {
        public int state;
        public zpmhd builder;
        public SelfStartSendMessage owner;
        private vgrnc<int> pendingAwaiter;

        /// <summary>
        /// On the first run this calls tggna, turns okxnq through beforeSend to get this send's
        /// state, builds a request with lwakr and no cancellation token, and awaits mwpja. On
        /// resume, state 0 restores the saved awaiter.
        /// </summary>
        void mhwby.idxqs() {
          try {
            bool runFinally = true;
            try {
              try {
                vgrnc<int> awaiter;
                if (state != 0) {
                  owner.channel.tggna();
                  cepcd<udgwr> sendState = owner.beforeSend.udvix(owner.channel.okxnq);
                  yxlni.amqmd request = owner.channel.lwakr(owner.connection, sendState, owner.mnzjs, CancellationToken.None);
                  vgrnc<int> awaitable = wqcqq.yamtc<int>(owner.channel.mwpja(request.ydszn, request.urflb), false);
                  awaiter = awaitable.svcxc();
                  if (!awaiter.zlfel) {
                    state = 0;
                    pendingAwaiter = awaiter;
                    builder.lqnbv(ref awaiter, ref this);
                    runFinally = false;
                    return;
                  }
                } else {
                  awaiter = pendingAwaiter;
                  pendingAwaiter = default(vgrnc<int>);
                  state = -1;
                }
                // Rethrows any mwpja failure, so okxnq is replaced through afterSend only after a
                // successful send.
                awaiter.kxtxx();
                owner.channel.okxnq = owner.afterSend.udvix(owner.channel.okxnq);
              } catch (Exception ex) {
                // The failure is stored in the completion, so the caller's task faults while the
                // actor's task does not.
                owner.mnzjs.ohllb(ex);
              }
            } finally {
              // runFinally is false while suspended, so the shared completion is released through
              // gsoqh only when the body really ends.
              if (runFinally && owner.usesSharedCompletion)
                owner.channel.hioca.gsoqh(null);
            }
          } catch (Exception ex) {
            state = -2;
            builder.wbgdj(ex);
            return;
          }
          state = -2;
          builder.zghww();
        }

        void mhwby.bncua(mhwby stateMachine) {
          builder.ydthj(stateMachine);
        }
      }
    }

    /// <summary>
    /// Pooled message that votpj posts; eglpa fills it, and when the actor runs it, axzgz either
    /// queues the receive or processes it.
    /// </summary>
    private class SelfStartReceiveMessage : iddeg, evqcf {
      private okbrj channel;
      private vahyc<byte> data;
      private CancellationToken cancellationToken;
      private TimeSpan timeout;
      private iidru<SelfStartReceiveMessage> pool;
      private hsxvj<int> completion;

      public Task jyqlv(tfzmf visitor) {
        return visitor.inltt(this);
      }

      public lbwqv jpunn {
        get {
          return lbwqv.rcbag;
        }
      }

      public hsxvj<int> mnzjs {
        get {
          return completion;
        }
        private set {
          completion = value;
        }
      }

      /// <summary>
      /// After srqtl, a set cqfhw means the receive is queued for lfkbt instead of handled now.
      /// Otherwise phvrp runs with the current okxnq, and a request it yields goes on through
      /// gjfat.
      /// </summary>
      public Task axzgz() {
        try {
          channel.srqtl();
          if (channel.cqfhw) {
            odpxi pending = new odpxi(data, mnzjs, cancellationToken, timeout);
            channel.pendingReceives.Enqueue(pending);
            return nxgbu.sycne;
          }
          cepcd<udgwr> state = channel.okxnq;
          yxlni.vtwdp result = channel.phvrp(data, state, mnzjs, cancellationToken, timeout);
          if (result.djlxd != null) {
            return channel.gjfat(quhjx.fzlzl<gnmuq>(result.djlxd), result.yttwl);
          }
          return nxgbu.sycne;
        } catch (Exception ex) {
          // The exception reaches both the caller's completion and the actor, because it is stored
          // and then rethrown.
          mnzjs.ohllb(ex);
          throw;
        }
      }

      public void eglpa(okbrj channel, vahyc<byte> data, CancellationToken cancellationToken, TimeSpan timeout, hsxvj<int> completion, iidru<SelfStartReceiveMessage> pool) {
        this.channel = channel;
        this.data = data;
        this.cancellationToken = cancellationToken;
        this.timeout = timeout;
        mnzjs = completion;
        this.pool = pool;
      }

      public void pzmua() {
        if (riujb.bunxq && pool != null)
          pool.naquz(this);
        pool = null;
      }

      public umqzw ueptq() {
        return tqsia.xiasb;
      }

      public SelfStartReceiveMessage() {
      }
    }

    /// <summary>
    /// step runs from -1 to 3. Before each await, step is advanced; if the await is still pending,
    /// state keeps the next step. On resume awrho collects the previous result and the loop goes
    /// on: pausing after step 1 stores state 2, and resuming runs step 2. State 4 resumes after
    /// step 3 and leaves the loop.
    /// </summary>
    private struct ShutdownStateMachine : mhwby {
      public int state;
      public zhdoz<Task> builder;
      public okbrj owner;
      private oaqkg pendingAwaiter;

      void mhwby.idxqs() {
        bool runFinally = true;
        bool stoppedEarly = false;
        Task result = null;
        try {
          try {
            try {
              oaqkg awaiter = default(oaqkg);
              int step = -1;
              if (state >= 0 && state <= 4) {
                step = state;
                awaiter = pendingAwaiter;
                pendingAwaiter = default(oaqkg);
                state = -1;
                awaiter.awrho();
              }
              while (step < 4) {
                switch (step) {
                  case -1:
                    // When bkujt refuses, a shutdown is already under way. This run returns its
                    // zcint and skips the remaining steps and the disposal.
                    if (!owner.hioca.bkujt()) {
                      result = owner.hioca.zcint;
                      stoppedEarly = true;
                      break;
                    }
                    if (!owner.hioca.bhrwk) {
                      owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Start was not called.");
                      owner.drnzc();
                    }
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Shutting down.");
                    // Each step's task is started through jcigr.eboyd and awaited without
                    // capturing context; ShutdownAsync finishes before stopping and canceling
                    // begin.
                    awaiter = wqcqq.embag(jcigr.eboyd(new Func<Task>(owner.ShutdownAsync)), false).jidif();
                    break;
                  case 0:
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Stopping communication.");
                    owner.hioca.yohva();
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Scheduling cancel.");
                    awaiter = wqcqq.embag(jcigr.eboyd(new Func<Task>(owner.lazrd)), false).jidif();
                    break;
                  case 1: {
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Completing DataFlow.");
                    cepcd<Exception> dataFlowCompletion = owner.hioca.ivdnt;
                    // The callbacks are attached before mainTask is awaited, so the nodes are
                    // completed or faulted when the data flow ends.
                    dataFlowCompletion.lvijj(new Action<Exception>(owner.OnDataFlowFaulted), new Action(owner.OnDataFlowCompleted));
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Awaiting DataFlow main task.");
                    awaiter = wqcqq.embag(jcigr.eboyd(owner.mainTask), false).jidif();
                    break;
                  }
                  case 2:
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Completing actor node.");
                    // The actor is completed before the control node is told to complete, and only
                    // then is the control node's completion awaited in step 3.
                    owner.actor.lvqlq();
                    awaiter = wqcqq.embag(jcigr.eboyd(new Func<Task>(owner.controlNode.yluyp)), false).jidif();
                    break;
                  case 3:
                    owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Awaiting actor node.");
                    awaiter = wqcqq.embag(jcigr.eboyd(new Func<Task>(owner.GetControlCompletion)), false).jidif();
                    break;
                }
                if (stoppedEarly)
                  break;
                step++;
                if (!awaiter.ksvbl) {
                  state = step;
                  pendingAwaiter = awaiter;
                  builder.xyfyj(ref awaiter, ref this);
                  runFinally = false;
                  return;
                }
                awaiter.awrho();
              }
              // Disposal and the cancel of leftover requests in wdika happen only after all four
              // steps; every call is scheduled through jcigr.nkoaj.
              if (!stoppedEarly) {
                owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SelfStartReceiveMessage pool.");
                jcigr.nkoaj(new Action(owner.DisposeReceiveMessagePool));
                owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SelfStartSendMessage pool.");
                jcigr.nkoaj(new Action(owner.DisposeSendMessagePool));
                owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying ReceiveDataRequest pool.");
                jcigr.nkoaj(new Action(owner.DisposeReceiveRequestPool));
                owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Destroying SendDataRequest pool.");
                jcigr.nkoaj(new Action(owner.DisposeSendRequestPool));
                owner.wsbsr.chhxr(Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Canceling remaining requests.");
                foreach (wmmjz request in owner.wdika) {
                  jcigr.nkoaj(new Action(request.bcgec));
                }
              }
            } catch (Exception ex) {
              // A failing step is logged and fed to gqjqm to fault the nodes. A second failure
              // there is only logged, so shutdown still ends with zcint.
              sygry.sqghr(owner.wsbsr, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while disposing: {0}", new object[] { ex });
              try {
                owner.gqjqm(ex);
              } catch (Exception faultException) {
                sygry.sqghr(owner.wsbsr, Rebex.LogLevel.Verbose, "TLS", "TlsDataFlowChannel - Exception while setting faulted: {0}", new object[] { faultException });
              }
            }
          } finally {
            // If shutdown ended without completing the hioca shutdown task, jkryo is called here;
            // skipped while suspended on an await or when this call did not begin the shutdown.
            if (runFinally && !stoppedEarly && !owner.hioca.zcint.IsCompleted)
              owner.hioca.jkryo();
          }
          // The inner task handed back is hioca.zcint, so callers await both the sequence and the
          // shutdown completion.
          if (!stoppedEarly)
            result = owner.hioca.zcint;
        } catch (Exception ex) {
          state = -2;
          builder.faggd(ex);
          return;
        }
        state = -2;
        builder.lfrva(result);
      }

      void mhwby.bncua(mhwby stateMachine) {
        builder.utmen(stateMachine);
      }
    }

    /// <summary>
    /// No value comes back from the data node: success is reported as -1, and a refused item ends
    /// in a Tls13Exception carrying SendNoMatchMessage.
    /// </summary>
    private struct SendDataStateMachine : mhwby {
      public int state;
      public zhdoz<int> builder;
      public okbrj owner;
      public dfxab<uqtfv> item;
      public umqzw mode;
      private oaqkg pendingAwaiter;

      void mhwby.idxqs() {
        int result;
        try {
          oaqkg awaiter;
          if (state != 0) {
            if (!owner.sendDataNode.jgsfr(item, mode)) {
              InvalidOperationException error = new InvalidOperationException(SendNoMatchMessage);
              throw Tls13Exception.CreateGeneralTls13Exception(error);
            }
            awaiter = wqcqq.embag(owner.sendDataNode.rzygu(item, mode), false).jidif();
            if (!awaiter.ksvbl) {
              state = 0;
              pendingAwaiter = awaiter;
              builder.xyfyj(ref awaiter, ref this);
              return;
            }
          } else {
            awaiter = pendingAwaiter;
            pendingAwaiter = default(oaqkg);
            state = -1;
          }
          awaiter.awrho();
          result = -1;
        } catch (Exception ex) {
          state = -2;
          builder.faggd(ex);
          return;
        }
        state = -2;
        builder.lfrva(result);
      }

      void mhwby.bncua(mhwby stateMachine) {
        builder.utmen(stateMachine);
      }
    }

    /// <summary>
    /// Same shape as SendDataStateMachine, but for receiveDataNode, with ReceiveNoMatchMessage when
    /// jgsfr refuses.
    /// </summary>
    private struct ReceiveDataStateMachine : mhwby {
      public int state;
      public zhdoz<int> builder;
      public okbrj owner;
      public dfxab<gnmuq> item;
      public umqzw mode;
      private oaqkg pendingAwaiter;

      void mhwby.idxqs() {
        int result;
        try {
          oaqkg awaiter;
          if (state != 0) {
            if (!owner.receiveDataNode.jgsfr(item, mode)) {
              InvalidOperationException error = new InvalidOperationException(ReceiveNoMatchMessage);
              throw Tls13Exception.CreateGeneralTls13Exception(error);
            }
            awaiter = wqcqq.embag(owner.receiveDataNode.rzygu(item, mode), false).jidif();
            if (!awaiter.ksvbl) {
              state = 0;
              pendingAwaiter = awaiter;
              builder.xyfyj(ref awaiter, ref this);
              return;
            }
          } else {
            awaiter = pendingAwaiter;
            pendingAwaiter = default(oaqkg);
            state = -1;
          }
          awaiter.awrho();
          result = -1;
        } catch (Exception ex) {
          state = -2;
          builder.faggd(ex);
          return;
        }
        state = -2;
        builder.lfrva(result);
      }

      void mhwby.bncua(mhwby stateMachine) {
        builder.utmen(stateMachine);
      }
    }

    private struct FailStateMachine : mhwby {
      public int state;
      public zhdoz<int> builder;
      public okbrj owner;
      public Tls13Exception error;
      private oaqkg pendingAwaiter;

      void mhwby.idxqs() {
        try {
          oaqkg awaiter;
          if (state != 0) {
            // Task.Exception is an AggregateException, so that whole wrapper becomes the cause
            // inside the Tls13Exception.
            Exception cause = owner.controlNode.zgzer.IsFaulted
              ? owner.controlNode.zgzer.Exception
              : new InvalidOperationException();
            error = Tls13Exception.CreateGeneralTls13Exception(cause);
            // kisdp is awaited first, so the error reaches the channel before this task faults
            // with it; if kisdp throws, that exception faults the task instead.
            awaiter = wqcqq.embag(owner.kisdp(error, tqsia.zvuxs), false).jidif();
            if (!awaiter.ksvbl) {
              state = 0;
              pendingAwaiter = awaiter;
              builder.xyfyj(ref awaiter, ref this);
              return;
            }
          } else {
            awaiter = pendingAwaiter;
            pendingAwaiter = default(oaqkg);
            state = -1;
          }
          awaiter.awrho();
          // The task never completes successfully: it always ends faulted with error or with a
          // failure from kisdp.
          throw error;
        } catch (Exception ex) {
          state = -2;
          builder.faggd(ex);
        }
      }

      void mhwby.bncua(mhwby stateMachine) {
        builder.utmen(stateMachine);
      }
    }
  }
}

/*
 * Bundles the settings a TLS data flow needs: a connection id, a log, channel settings and three
 * delegates. One delegate yields the data flow's completion task, one turns an lgbwp into a gnnjb
 * network context, and one takes an hftyj error with a gnnjb context and returns a task. The
 * constructor checks and stores all values once. Every property has a private setter, so the
 * values cannot be changed from outside after construction. Callers read the delegates and invoke
 * them later themselves.
 */
namespace briletia {

internal class DataFlowOptions {

        private int _TlsConnectionId;

        private bswub _Log;

        private System.Func<System.Threading.Tasks.Task> _GetDataFlowCompletedTask;

        private System.Func<briletia.lgbwp, briletia.gnnjb> _NetworkContextFactory;

        private briletia.salzq _ChannelSettings;

        private System.Func<briletia.hftyj, briletia.gnnjb, System.Threading.Tasks.Task> _PropagateErrorFunc;

        /// <summary>
        /// The completion delegate, the network context factory, the channel settings and the log
        /// must be non-null, or ArgumentNullException is thrown before any field is set.
        /// tlsConnectionId is taken as it is, and propagateErrorFunc may be null.
        /// </summary>
        public DataFlowOptions(
            int tlsConnectionId,
            System.Func<System.Threading.Tasks.Task> getDataFlowCompletedTaskFunc,
            System.Func<briletia.lgbwp, briletia.gnnjb> networkContextFactory,
            System.Func<briletia.hftyj, briletia.gnnjb, System.Threading.Tasks.Task> propagateErrorFunc,
            briletia.salzq channelSettings,
            briletia.bswub log
            ) {
      // System.Func<System.Threading.Tasks.Task> getDataFlowCompletedTaskFunc
      if (getDataFlowCompletedTaskFunc == null) {
        throw new System.ArgumentNullException(global::fb.fq(51381));
      }
      // System.Func<briletia.lgbwp, briletia.gnnjb> networkContextFactory
      if (networkContextFactory == null) {
        throw new System.ArgumentNullException(global::fb.fq(51368));
      }
      // briletia.salzq channelSettings
      if (channelSettings == null) {
        throw new System.ArgumentNullException(global::fb.fq(34817));
      }
      // briletia.bswub log
      if (log == null) {
        throw new System.ArgumentNullException(global::fb.fq(57942));
      }

      this.TlsConnectionId = tlsConnectionId;
      this.Log = log;
      this.GetDataFlowCompletedTask = getDataFlowCompletedTaskFunc;
      this.NetworkContextFactory = networkContextFactory;
      this.ChannelSettings = channelSettings;
      // A null error delegate is replaced by one that ignores both arguments and returns
      // briletia.yseyo.ifgep. This keeps PropagateErrorFunc non-null, so callers can invoke it
      // without checking first.
      this.PropagateErrorFunc = propagateErrorFunc ?? ((dummyException, dummyNetworkContext) => briletia.yseyo.ifgep);
    }

        public int TlsConnectionId {
      get {
        return this._TlsConnectionId;
      }
      private set {
        this._TlsConnectionId = value;
      }
    }

        public bswub Log {
      get {
        return this._Log;
      }
      private set {
        this._Log = value;
      }
    }

        public System.Func<System.Threading.Tasks.Task> GetDataFlowCompletedTask {
      get {
        return this._GetDataFlowCompletedTask;
      }
      private set {
        this._GetDataFlowCompletedTask = value;
      }
    }

        public System.Func<briletia.lgbwp, briletia.gnnjb> NetworkContextFactory {
      get {
        return this._NetworkContextFactory;
      }
      private set {
        this._NetworkContextFactory = value;
      }
    }

        public briletia.salzq ChannelSettings {
      get {
        return this._ChannelSettings;
      }
      private set {
        this._ChannelSettings = value;
      }
    }

        public System.Func<briletia.hftyj, briletia.gnnjb, System.Threading.Tasks.Task> PropagateErrorFunc {
      get {
        return this._PropagateErrorFunc;
      }
      private set {
        this._PropagateErrorFunc = value;
      }
    }
  }
}

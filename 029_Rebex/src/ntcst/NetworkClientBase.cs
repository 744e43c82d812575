using System;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace ntcst {

   /// <summary>
   /// Base class of network clients providing tracing and option handling.
   /// </summary>
   public abstract class NetworkClientBase : gxvqn, ecpmr {

      private string tlsTargetHostName;

      private string serverName;
      private int port;

      private izpnw storedState;

      private static int instanceCounter;
      private readonly int instanceId;

      private readonly vxeqi tracer;


      /// <summary>
      /// Shared by all instances and threads without locking.
      /// </summary>
      private static zisac defaultTraceWriter;

      private const string LogSensitiveDataOption = "LogSensitiveData";

      public abstract bool NativeSecurityModuleSupportEnabled { get; }


      public abstract bool IsSecure {
         get;
      }



      internal vxeqi Tracer {
         get { return tracer; }
      }

      /// <summary>
      /// Gets or sets default trace writer for all client instances, which don't have assigned trace writers.
      /// </summary>
      public static zisac DefaultTraceWriter {
         get { return defaultTraceWriter; }
         set { defaultTraceWriter = value; }
      }

      /// <summary>
      /// Gets or sets hostname of the target server (for certificate validation purposes only).
      /// </summary>
      /// <value><b>String</b> that contains hostname of the target host.</value>
      public virtual string TlsTargetHostName {
         get { return tlsTargetHostName; }
         protected set { tlsTargetHostName = value; }
      }

      /// <summary>
      /// Gets the name of the server.
      /// </summary>
      /// <value><b>String</b> that contains hostname of the server the client is connected to.</value>
      public virtual string ServerName {
         get { return serverName; }
         protected set { serverName = value; }
      }

      /// <summary>
      /// Gets the port of the target host.
      /// </summary>
      /// <value><b>Int</b> that contains the value of target host's port.</value>
      public virtual int Port {
         get { return port; }
         protected set { port = value; }
      }

      /// <summary>
      /// Gets or sets the trace writer used by this instance.
      /// </summary>
      public virtual zisac TraceWriter {
         get { return tracer.wercb; }
         set { tracer.wercb = value; }
      }

      /// <summary>
      /// Gets the number identifying this instance.
      /// </summary>
      protected internal int InstanceId {
         get { return instanceId; }
      }



      ////////////////////////////////////////////////////////////////

      /// <summary>
      /// Returns the hash code for this instance.
      /// </summary>
      /// <returns>
      /// A hash code for the current <see cref="NetworkClientBase"/>.
      /// </returns>
      public override int GetHashCode() {
         // Based on the instance id, so it stays fixed for the object's life and differs between
         // instances unless the counter wraps.
         return instanceId;
      }

      internal void StoreState(mzmol state) {
         storedState = zppsc.sqtep(state);
      }

      internal void TraceState(mzmol state) {
         uhxll.ipese(TraceWriter, state, storedState, GetType(), InstanceId);
      }

      ////////////////////////////////////////////////////////////////

      /// <summary>
      /// Initializes new instance of the <see cref="NetworkClientBase"/> class.
      /// </summary>
      protected NetworkClientBase() {
         // Interlocked keeps ids unique when clients are created on several threads; the first
         // instance gets 1.
         instanceId = Interlocked.Increment(ref instanceCounter);
         // DefaultTraceWriter is read only at this point. Changing it later is not passed on by
         // this class.
         tracer = new vxeqi(GetType(), instanceId, DefaultTraceWriter);
      }

      #region tracing


      internal void WriteTrace(wktdp level, string area, string message) {
         Tracer.clcjn(level, area, message);
      }

      internal void WriteTraceFormat(wktdp level, string area, string format, params object[] args) {
         suqze.znqjn(Tracer, level, area, format, args);
      }

      internal void WriteTraceData(wktdp level, string area, string message, byte[] data, int offset, int count) {
         Tracer.rbola(level, area, message, data, offset, count);
      }

      /// <summary>
      /// Gets the value of the specified option.
      /// </summary>
      /// <returns>
      /// Type-wrapped value of the specified option.
      /// </returns>
      /// <param name="option">The option to get the value for.</param>
      object ecpmr.bchlm(string option) {
         // Option names compare case-sensitively. Any other name returns wrwej.wsjha instead of
         // throwing.
         if (option == LogSensitiveDataOption) {
            return Tracer.ktxop;
         }
         return wrwej.wsjha;
      }

      /// <summary>
      /// Sets the value for the specified option.
      /// </summary>
      /// <param name="option">The option to set the value for.</param>
      /// <param name="value">
      /// Type-wrapped value to be set. Type requirements of the <paramref name="value"/> are option-dependent.
      /// </param>
      /// <exception cref="InvalidOperationException">The option specified is not supported.</exception>
      void ecpmr.nbbbs(string option, object value) {
         if (option == LogSensitiveDataOption) {
            // The value must be a boxed bool. Another type throws InvalidCastException, and null
            // throws NullReferenceException.
            Tracer.ktxop = (bool)value;
            return;
         }
         // Unlike the getter, an unknown name throws here.
         throw new InvalidOperationException("Unsupported option.");
      }

      #endregion tracing
   }
}

/*
 * Holds the settings for a client listener: the endpoint it listens on, an enabled flag, handler
 * objects, an error callback, logging and a timeout. The constructor requires a non-null endpoint,
 * which cannot change afterwards, and sets defaults of a logger and a 60-second timeout.
 */
using System;
using System.Threading;
using System.Net;

namespace fhbfp
{
   internal class ClientListenerSettings
   {
      private bool enabled;
      private IPEndPoint clientListeningEndPoint;
      private fhntr connectionHandler;
      private vfili streamProvider;
      private frqvf policy;
      private Action<Exception> errorHandler;
      private wuyym logger;
      private cdjfs options;
      private TimeSpan timeout;

      /// <summary>
      /// Throws ArgumentNullException for a null endpoint, so ClientListeningEndPoint is never null
      /// after construction.
      /// </summary>
      public ClientListenerSettings(IPEndPoint clientListeningEndPoint)
      {
         if (clientListeningEndPoint == null)
         {
            throw new ArgumentNullException("clientListeningEndPoint");
         }
         ClientListeningEndPoint = clientListeningEndPoint;
         // LogWriter reads and writes through Logger, so Logger must exist before either is used,
         // and its private setter keeps it fixed.
         Logger = new wuyym(typeof(vuphb), default(int?), null);
         Timeout = TimeSpan.FromSeconds(60);
      }

      public bool Enabled
      {
         get { return enabled; }
         set { enabled = value; }
      }

      public IPEndPoint ClientListeningEndPoint
      {
         get { return clientListeningEndPoint; }
         private set { clientListeningEndPoint = value; }
      }

      public fhntr ConnectionHandler
      {
         get { return connectionHandler; }
         set { connectionHandler = value; }
      }

      public vfili StreamProvider
      {
         get { return streamProvider; }
         set { streamProvider = value; }
      }

      public frqvf Policy
      {
         get { return policy; }
         set { policy = value; }
      }

      public Action<Exception> ErrorHandler
      {
         get { return errorHandler; }
         set { errorHandler = value; }
      }

      /// <summary>
      /// Has no backing field of its own; the writer is stored in Logger's hrmfs member.
      /// </summary>
      public Rebex.ILogWriter LogWriter
      {
         get { return Logger.hrmfs; }
         set { Logger.hrmfs = value; }
      }

      internal wuyym Logger
      {
         get { return logger; }
         private set { logger = value; }
      }

      public cdjfs Options
      {
         get { return options; }
         set { options = value; }
      }

      /// <summary>
      /// Defaults to 60 seconds, and the setter accepts any value unchecked.
      /// </summary>
      public TimeSpan Timeout
      {
         get { return timeout; }
         set { timeout = value; }
      }
   }
}

/*
 * Opens connections for the cfcmj base from a host, a port and a secure flag. The constructor
 * checks these and turns them into a Uri, then wraps the given socket factory with tgrrw. prexe
 * takes a socket from that factory and connects it. When secure is set, it wraps the socket
 * through zkpsv into a zvdii, whose object and pkats are kept in channel and secureInfo for nuutc
 * and gznlj. dqlxn and mvujo errors are mapped to rlfnw statuses, and dqlxn certificate alerts are
 * handled apart from other dqlxn errors. ubrqz later gets the underlying kcpne and any pending
 * bytes back from the stream.
 */
using System;

namespace digll
{
   
   internal class gnzdg : cfcmj

   {

      private readonly pdoqj factory;

      private hliku channel;

      private oldun secureInfo;
         
      private uopfr tlsSettings;


   
      public uopfr rnlvw

      {

         get
         { 
            return this.tlsSettings; 
         }

         set

         { 
            this.tlsSettings = value; 
         }

      }

   
   
      public zvdii nuutc

      {
      get
      {
         return this.channel as zvdii;
      }
      }

      public oldun gznlj

      {
      get
      {
         return this.secureInfo;
      }
      }

      /// <summary>
      /// An empty or null host skips both branches and reaches the last ArgumentException. A
      /// non-empty host with a port outside 1..65535, such as 0 or 70000, throws through
      /// dzjxw.wegjx. Otherwise the Uri is built from a format string whose first argument is empty
      /// when secure is false, and a UriFormatException becomes an ArgumentException.
      /// </summary>
      private static Uri CreateUri(string host, int port, bool secure)
      {
         if(string.IsNullOrEmpty(host))
         {
         }
         else if(port > 0 && port <= 65535)
         {
            try
            {
               return new Uri(anxly.jmrqd(global::et.fi(969), new object[] { secure ? global::et.fi(990) : "", host, port }));

            }
            catch(UriFormatException)
            {
               throw new ArgumentException(global::et.fi(988), global::et.fi(921));

            }

         }
         else
         {
            throw dzjxw.wegjx(global::et.fi(924), port, global::et.fi(999));

         }
         throw new ArgumentException(global::et.fi(899), global::et.fi(921));

      }

   
      /// <summary>
      /// CreateUri runs before this body, so a bad host or port fails before socketFactory is
      /// checked. A null factory falls through the empty branch to the ArgumentNullException.
      /// </summary>
      public gnzdg(string host, int port, bool secure, pdoqj socketFactory) : base(gnzdg.CreateUri(host, port, secure))

      {
      if(socketFactory == null)
      {
      }
      else
      {
            this.factory = grnas.upszf(socketFactory, this.tgrrw);

            return;
      }
      throw new ArgumentNullException(global::et.fi(567));

      }

   
   
      /// <summary>
      /// qsrzr, tgrrw and rnlvw are copied onto the new zvdii before rjaqw is called, so they are
      /// in place when it runs. Derived classes may override how the socket is wrapped.
      /// </summary>
      protected virtual zvdii zkpsv(kcpne socket)
      {
         zvdii secureSocket = zvdii.saqma(socket);
         
         secureSocket.upygs = qsrzr;         
         secureSocket.fkmlg = this.tgrrw;
         secureSocket.vxmqi = rnlvw;         
         secureSocket.rjaqw();
         return secureSocket;

      }

      
      

      protected override hliku prexe(string host, int port, bool secure)
      {
         kcpne socket = this.factory.ztidn();

         socket.upygs = qsrzr;

         // The plain socket is connected with owdqx before any wrapping, so zkpsv always receives
         // a connected socket.
         socket.owdqx(host, port);
            zvdii secureSocket;
            if(secure)
            {
               secureSocket = this.zkpsv(socket);
               socket = secureSocket;
               channel = secureSocket;
               secureInfo = secureSocket.pkats;

            }
            else
            {
               // Clearing both fields stops nuutc and gznlj from returning values left over from
               // an earlier secure connection.
               channel = null;
               secureInfo = null;
            }

            // A socket that already is an hliku is returned as is. Otherwise it is wrapped in
            // ydkof, which is stored in channel and replaces any zvdii kept there.
            hliku result = socket as hliku;

            if(result != null)
            {

               return result;

            }
            else
            {

               this.channel = new ydkof(socket);

            }
         
         return channel;

      }

      
      /// <summary>
      /// Returns true when the alert code lies in the inclusive range wlvji..vywwp or equals kdszh.
      /// A dqlxn with no nfsse alert gives false.
      /// </summary>
      private static bool IsCertificateAlert(dqlxn error)
      {
         xnlay alert = error.nfsse;
         if(alert != null)
         {
            
            cgtqh code = (cgtqh)alert.nnymd;
            if ((code >= cgtqh.wlvji && code <= cgtqh.vywwp) || code == cgtqh.kdszh)
            {
               return true;

            }

         }

         return false;

      }
      
      /// <summary>
      /// A dqlxn error gives true unless it carries a certificate alert. Any other exception is
      /// decided by the base.
      /// </summary>
      public override bool pfasl(Exception error)
      {
         dqlxn tlsError = error as dqlxn;
         
         if(tlsError != null)
         {
            return !IsCertificateAlert(tlsError);

         }

         return base.pfasl(error);

      }
      
      /// <summary>
      /// wcyyg and urwzl both map to zsqen, and any value not listed falls back to pcvkv.
      /// </summary>
      private static rlfnw MapErrorStatus(nygwq status)
      {
         switch (status)
         {
            case nygwq.bikfk:
               return rlfnw.flotm;

            case nygwq.fhezr:
               return rlfnw.rlnkk;

            case nygwq.hqptb:
               return rlfnw.rukar;

            case nygwq.ekqia:
               return rlfnw.bfcgg;

            case nygwq.gpuja:
               return rlfnw.qnjgu;

            case nygwq.oicdh:
               return rlfnw.mshfx;

            case nygwq.wcyyg:
            case nygwq.urwzl:
               return rlfnw.zsqen;
         }

         return rlfnw.pcvkv;

      }
      
      /// <summary>
      /// An mvujo keeps its own message and takes its status from MapErrorStatus. A dqlxn ignores
      /// the status passed in and gets kasfv for a certificate alert or sbnbm otherwise. Everything
      /// else is left to the base.
      /// </summary>
      protected override kxung bwqyb(string message, rlfnw status, Exception error)
      {
         mvujo statusError = error as mvujo;
         
         if(statusError != null)
         {
            return new kxung(error.Message, MapErrorStatus(statusError.ddugr), error);

         }
         if(error is dqlxn tlsError)
         {
            if(IsCertificateAlert(tlsError))
            {
               status = rlfnw.kasfv;
            }
            else
            {
               status = rlfnw.sbnbm;
            }

            return new kxung(error.Message, status, error);

         }

         return base.bwqyb(message, status, error);

      }

   
      public qhtub ubrqz()
      {

         // Any bytes erkas reports in pending are passed to gnfbs together with the socket.
         hliku stream = xzhqf().erkas(out ArraySegment<byte> pending);            

         kcpne socket = stream as kcpne;

         if(socket == null)
         {
         // A ydkof wrapper is unwrapped with rlkto, and any other stream type raises
         // NotSupportedException.
         ydkof wrapper = stream as ydkof;
         if(wrapper == null)
            {
               throw new NotSupportedException(global::et.fi(513));

            }
            else
            {
               socket = wrapper.rlkto();
            }

         }
         return new gnfbs(new icjcg(socket), pending);
      

      }

   }

}

namespace idwzl {
    using System;
    using System.Net;
    using System.Net.Sockets;
    
    // Represents extended settings for TCP listener.
    internal class ihjrp
    {
        public ihjrp(IPEndPoint clientListeningEndPoint)
        {
            // A listening end point is required, and it cannot be replaced after construction.
            if (clientListeningEndPoint==null) throw new ArgumentNullException("clientListeningEndPoint");
            this.zjmzy=clientListeningEndPoint;
            this.lxakv=new ldhut(typeof(jihkh), null, null);
            // The accept timeout defaults to 60 seconds.
            this.akort=TimeSpan.FromSeconds(60);
        }
        
        // for internal use. if enables the listener lets the connections to transfer themselves to a different thread.
        public bool eefhs{get;set;}
        
        // for internal use. Gets the listening end point.
        public IPEndPoint zjmzy{get;private set;}
        
        // for internal use. The parent trace source.
        public dkiow excda{get;set;}
        
        // Gets or sets the delegate which initializes the TLS for the connection.
        public fsgse vbhai{get;set;}
        
        // Gets or sets the delegate which initializes the TCP socket for each connection accepted.
        public zqtgt tzmrt{get;set;}
        
        // Gets or sets the delegate called for unhandled exception when accepting or dispatching the connection on a background thread.
        public Action<Exception> wrygp{get;set;}
        
        // Gets or sets the log writer used for debugging this listener.
        public Rebex.ILogWriter jrasp {get{return this.lxakv.zfozc;}set{this.lxakv.zfozc=value;}}
        /// <summary>
        /// The log writer property reads and writes through this object, which is created in the
        /// constructor, so the log writer property can be used right after construction.
        /// </summary>
        internal ldhut lxakv{get;private set;}
        
        // Gets or sets logger to capture the traffic on this layer.
        public wmuyv zjcbd{get;set;}
        
        // Gets or sets how long the accept operation should wait if the consecutive Accept/BeginAccept method call is not called yet. The default is 60 seconds.
        public System.TimeSpan akort{get;set;}
    }
}

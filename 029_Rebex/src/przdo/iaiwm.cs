namespace przdo
{
    using System;
    using System.Text;

    /// <summary>
    /// Defines the <see cref="T:przdo.iaiwm"/> class.
    /// </summary>
    internal class iaiwm : zpwfj
    {
        // constants
        public const string twsyz = "session";
        public const string syrld = "direct-tcpip";
        public const string jeinw = "forwarded-tcpip";

        private string channelType;
        private uint senderChannel;
        private uint initialWindowSize;
        private uint maxPacketSize;
        private object[] fields;

        public string dsnrm
        {
            get { return this.channelType; }
        }

        /// <summary>
        /// Gets the sender channel.
        /// </summary>
        public uint wzhse
        {
            get { return this.senderChannel; }
        }

        /// <summary>
        /// Gets the initial window size.
        /// </summary>
        public uint xnxav
        {
            get { return this.initialWindowSize; }
        }

        /// <summary>
        /// Gets the maximum packet size the sender will accept.
        /// </summary>
        public uint beatn
        {
            get { return this.maxPacketSize; }
        }

        /// <summary>
        /// Gets the array of type-specific fields.
        /// </summary>
        public object[] dhodt
        {
            get { return this.fields; }
        }

        /// <summary>
        /// The field order is fixed: type, sender channel, window size, maximum packet size, then
        /// any type-specific fields.
        /// </summary>
        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 90);
            zpwfj.ctveo(packet, this.channelType);
            zpwfj.phokr(packet, this.senderChannel);
            zpwfj.phokr(packet, this.initialWindowSize);
            zpwfj.phokr(packet, this.maxPacketSize);
            zpwfj.muxpa(packet, this.fields);
        }

        // from packet to argument
        public iaiwm(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            if (messageCode != 90)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));

            // channel type
            this.channelType = reader.xpkfb();
            // sender channel
            this.senderChannel = reader.ezdzj();
            // initial window size
            this.initialWindowSize = reader.ezdzj();
            // maximum packet size
            this.maxPacketSize = reader.ezdzj();

            // The type set by the kmpdg.bduev branch below carries no extra fields, so its fields
            // array stays null.
            if (this.channelType != gp.he(5590))
            {
                // Both forwarding types share the same four-field layout: two address and port
                // pairs.
                if (this.channelType == gp.he(5422) || this.channelType == gp.he(5438))
                {
                    this.fields = new Object[4];
                    this.fields[00] = reader.xpkfb(); // address
                    this.fields[01] = reader.ezdzj(); // port
                    this.fields[02] = reader.xpkfb(); // origin address
                    this.fields[03] = reader.ezdzj(); // origin port
                }
                else
                {
                    // Any other channel type is refused here, after the common header has already
                    // been read.
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="iaiwm"/> class.
        /// </summary>
        /// <remarks>
        /// from arguments to packet
        /// </remarks>
        public iaiwm(ovlxn channel, int packetSize, object[] args)
        {
            // The packet size can never exceed the channel's own limit; for example, with a limit
            // of 32768 and 65536 requested, the result is 32768.
            packetSize = Math.Min(channel.bynte, packetSize);

            switch (channel.inrtm)
            {
                case kmpdg.bduev:
                    this.channelType = gp.he(5590);
                    // This channel type takes no arguments, so passing any is an error rather than
                    // being ignored.
                    if (args.Length != 0)
                        throw new NotSupportedException();
                    break;

                case kmpdg.qvcfj:
                    this.channelType = gp.he(5438);
                    this.fields = new Object[4];
                    this.fields[00] = (string)args[00]; // remote host
                    // The port must be passed as a boxed int; any other boxed type throws when it
                    // is unboxed.
                    this.fields[01] = (uint)(int)args[01]; // remote port
                    this.fields[02] = gp.he(5427); // local address this peer is connected
                    // The origin port is always sent as zero, together with a fixed origin
                    // address.
                    this.fields[03] = 0U; // local port this peer is connected
                    break;

                case kmpdg.gwydl:
                    this.channelType = gp.he(5422);
                    this.fields = new Object[4];
                    this.fields[00] = (string)args[00]; // remote host
                    this.fields[01] = (uint)(int)args[01]; // remote port
                    this.fields[02] = gp.he(5427);
                    this.fields[03] = 0U;
                    break;

                default:
                    throw new NotSupportedException();
            }

            this.senderChannel = (uint)channel.tyzhb;
            this.initialWindowSize = (uint)channel.ovrkj;
            // The maximum packet size is capped by the initial window as well; for example, with a
            // window of 16384 and a packet size of 32768, the value sent is 16384.
            this.maxPacketSize = (uint)Math.Min(this.initialWindowSize, packetSize);
        }
    }
}

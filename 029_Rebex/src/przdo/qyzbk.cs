/*
 * Models a message with code 80 made of a request name, a want-reply flag and, when built for
 * sending, two extra fields. The sending constructor accepts only two request names and stores a
 * string and a uint. The parsing constructor reads only the name and flag, so fields stays null.
 */
namespace przdo
{
    using System;
    using System.Text;

    /// <summary>
    /// Requests port forwarding on SSH server.
    /// </summary>
    internal class qyzbk : zpwfj
    {
        // constants
        public const string fsere = "tcpip-forward";
        public const string dcnaq = "cancel-tcpip-forward";

        // state
        private string requestName;
        private bool wantReply;
        private object[] fields;

        public object[] hktzu
        {
            get { return this.fields; }
        }

        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 80);
            zpwfj.ctveo(packet, this.requestName);
            zpwfj.qoosz(packet, this.wantReply);
            zpwfj.muxpa(packet, this.fields);
        }

        public bool szkfx
        {
            get { return this.wantReply; }
        }

        // from packet to argument
        public qyzbk(byte[] data, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(data, offset, count, encoding);

            // message code
            byte messageCode = reader.vlfkt();
            if (messageCode != 80)
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(gp.he(5140), messageCode));

            // address
            this.requestName = reader.xpkfb();

            // want reply
            this.wantReply = reader.odroq();
        }

        // from arguments to packet
        public qyzbk(string address, bool wantreply, params object[] args)
        {
            this.requestName = address;
            this.wantReply = wantreply;

            // Any other request name throws NotSupportedException after the name and flag are
            // already stored.
            if (address != gp.he(5627) && address != gp.he(5577))
                throw new NotSupportedException();

            this.fields = new object[2];
            this.fields[00] = (string)args[0];
            // The second argument must be a boxed int: it is unboxed to int and then converted, so
            // a boxed uint or long throws InvalidCastException.
            this.fields[01] = (uint)(int)args[1];
        }
    }
}

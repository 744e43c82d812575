/*
 * Base for outgoing SSH packets: writing emits the type byte, then the body from the subclass's
 * DA. MA is settable, so one instance can be resent as a different packet type.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
    using Rebex.IO;

    internal abstract class KEA : QX
    {
        private YDM type;

        public KEA(YDM type)
        {
            this.type = type;
        }

        public YDM MA
        {
            get { return this.type; }
            set { this.type = value; }
        }

        void QX.EF(Rebex.IO.PX writer)
        {
            writer.UD((byte)type);
            DA(writer);
        }

        protected abstract void DA(Rebex.IO.PX writer);

        public virtual bool FA
        {
            get { return true; }
        }
    }
}

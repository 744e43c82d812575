/*
 * Represents an outgoing message with code 81 followed by its fields array, which the constructor
 * leaves null.
 */
namespace przdo
{
    internal class xbclb : zpwfj
    {
        private object[] fields;

        public object[] olkxh
        {
            get { return this.fields; }
        }

        public override void rpalm(unumi packet)
        {
            zpwfj.wzvas(packet, 81);
            zpwfj.muxpa(packet, this.fields);
        }

        public xbclb()
        {
        }
    }
}

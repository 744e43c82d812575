/*
 * Abstract contract for subclasses: a name, a reqError array, and Start, HandlePacket and Stop
 * hooks, Start receiving the connection.
 */
namespace cirmf
{
    internal abstract class pwmug
    {
        public abstract string errName
        {
            get;
        }
        public abstract ggtol[] reqError();
        protected internal abstract void Start(wtfpz connection);
        protected internal abstract void HandlePacket(rtjnw packetType, kyrdq data, int length);
        protected internal abstract void Stop();
    }
}

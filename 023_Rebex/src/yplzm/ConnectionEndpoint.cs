/*
 * Abstract base that forwards connection and settings to xkbyd, leaving each subclass to supply
 * its target.
 */
namespace yplzm
{
    internal abstract class ConnectionEndpoint : xkbyd
    {
        public abstract gbulw GetTarget();

        public ConnectionEndpoint(yaekf connection, hatyu settings) : base(connection, settings)
        {
        }
    }
}

/*
 * Abstract ytdpd subclass that forwards context and options; subclasses must implement
 * CreateResult.
 */
namespace czpti {
    internal abstract class HandlerBase : ytdpd {
        public abstract btgya CreateResult();
        public HandlerBase(ltpnl context, jnspe options) : base(context, options) {
        }
    }
}

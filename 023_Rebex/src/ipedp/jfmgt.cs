/*
 * Requires subclasses to supply rnked; owner and handler pass straight to xwzwp.
 */
namespace ipedp
{
    abstract class jfmgt : xwzwp
    {
        public abstract egflq rnked();
        public jfmgt(jvmks owner, hypdz handler) : base(owner, handler)
        {
        }
    }

}

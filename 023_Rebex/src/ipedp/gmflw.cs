/*
 * Lets subclasses meet jfmgt's rnked requirement by supplying the oubjf property, which rnked
 * returns unchanged.
 */
namespace ipedp
{
    abstract class gmflw : jfmgt
    {
        public abstract egflq oubjf { get; }
        public gmflw(jvmks owner, hypdz handler) : base(owner, handler)
        {
        }

        public override egflq rnked()
        {
            return oubjf;
        }
    }
}

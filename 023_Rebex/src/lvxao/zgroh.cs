/*
 * Abstract base whose uvrcb override returns whatever subclasses supply through rfyoe.
 */
namespace lvxao
{
    abstract class zgroh : chfhp
    {
        public abstract udqsq rfyoe { get; }
        /// <summary>
        /// Passes both arguments unchanged to the chfhp constructor.
        /// </summary>
        public zgroh(jnclw p0, ylerv p1) : base(p0, p1) { }
        public override udqsq uvrcb() { return rfyoe; }
    }
}

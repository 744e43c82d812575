/*
 * Subclass of obkrx that passes its constructor arguments straight to the base and overrides one
 * property and one method.
 */
namespace ymnzg
{
    class hlibz : obkrx
    {
        public hlibz(zlkhu vfsProvider, gzrui pathMapping) : base(vfsProvider, pathMapping)
        {
        }

        public override string izezd
        {
            get
            {
                // Runs on every get, before the value is read.
                opzql();
                return jvbng.cvffc.ofnsf;
            }
        }

        protected override abghn pvdul(abghn p0, ahmgh p1)
        {
            // Hands both arguments and this instance to kijbd.wjagj and returns its result.
            return kijbd.wjagj(p0, p1, this);
        }
    }
}

/*
 * Abstract base whose vzqhp override returns the NativeType that each concrete subclass must
 * supply.
 */
namespace nfynz
{
    abstract class NativeDataType : rkiqx
    {
        public override nopxq vzqhp()
        {
            return NativeType;
        }

        public abstract nopxq NativeType { get; }

        public NativeDataType(kgdch p0, uxcbt p1) : base(p0, p1)
        {
        }
    }
}

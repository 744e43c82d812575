/*
 * Subclasses supply a bmoba through the abstract Value property, and acdis simply returns it.
 */
namespace mtpyo
{

    internal abstract class ValueProviderBase : rvvnc
    {
        public abstract bmoba Value
        {
            get;
        }

        public ValueProviderBase(sofzz owner, vailq settings)
            : base(owner, settings)
        {
        }

        public override bmoba acdis()
        {
            // Reads Value on each call; nothing is cached here.
            return Value;
        }
    }
}

/*
 * Abstract encoded object built from a header and data; subclasses must supply a pocrc value
 * through GetKind.
 */
namespace okrfd
{
    internal abstract class KindedEncodedObject : sgwlm
    {
        public abstract pocrc GetKind();

        public KindedEncodedObject(labkf header, ccwkx data)
            : base(header, data)
        {
        }
    }
}

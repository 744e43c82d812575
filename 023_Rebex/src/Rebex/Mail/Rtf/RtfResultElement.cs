/*
 * Abstract element base whose subclasses each supply their result through GetResult.
 */
namespace Rebex.Mail.Rtf
{
    internal abstract class RtfResultElement : HWD
    {
        public abstract WWD GetResult();
        public RtfResultElement( LWD owner, EID data ) : base( owner, data )
        {
        }
    }
}

/*
 * Subclasses supply a fixed value through Result, and GetResult just returns it, so callers can
 * use either.
 */
namespace Rebex.Mail.Rtf
{
    internal abstract class RtfFixedResultElement : RtfResultElement
    {
        public abstract WWD Result
        {
            get;
        }

        public RtfFixedResultElement( LWD owner, EID data ) : base( owner, data )
        {
        }
        public override WWD GetResult()
        {
            return Result;
        }
    }
}

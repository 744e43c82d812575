/*
 * Declares a callback contract that receives a value together with the long position it is tied
 * to.
 */
namespace ZipInternals
{
    internal interface IPositionedHandler<T0>
    {
        void Handle(T0 value, long position);
    }
}

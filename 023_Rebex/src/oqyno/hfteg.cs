/*
 * Abstract exigm subclass whose constructor forwards both arguments to exigm; subclasses must
 * implement rvsda.
 */
namespace oqyno
{
    using System.Security.Cryptography;

internal abstract class hfteg : exigm
{
    public abstract zdxvh rvsda();

    public hfteg(ushrf value, zefyj context) : 
            base(value, context)
    {
    }
}

}

/*
 * Declares byte access: an array result, a Stream parameter, single-byte reads at long positions,
 * and a long property.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal interface zlfbv
{
    byte[] lszbl();

    void ugafy(System.IO.Stream stream);

    byte zryfn(long position);

    long tmdwd
    {
        get;
    }
}

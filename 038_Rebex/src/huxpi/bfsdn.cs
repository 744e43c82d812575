/*
 * Contract that tests whether wehza options are supported, produces bytes from data, and checks
 * data against a signature.
 */
namespace huxpi
{
    internal interface bfsdn
    {
        bool xoxnf(wehza options);
        byte[] woize(byte[] data, wehza options);
        bool gwbeh(byte[] data, byte[] signature, wehza options);
    }
}

/*
 * Contract that turns raw input into bytes and checks data against a signature, both under wehza
 * options.
 */
namespace huxpi
{
    internal interface byldo
    {
        byte[] saknv(byte[] rawInput, wehza options);
        bool byeax(byte[] data, byte[] signature, wehza options);
    }
}

/*
 * An authenticated cipher that takes a nonce, input, output, tag and associated data in one call,
 * returns an int and must be disposed.
 */
namespace gnyis;
internal interface IAeadCipher: System.IDisposable
{
    int Process(vesos<byte> nonce, vesos<byte> input, vesos<byte> output, vesos<byte> tag, vesos<byte> associatedData);
}

/*
 * Declares a factory with four creation methods, each taking a key byte array plus gzdly
 * parameters and returning a different type.
 */
#nullable disable
namespace kjkwg;

internal interface IPrimitiveFactory
{
    IKeyedTransform CreateKeyedTransform(byte[] key, gzdly parameters);

    ppcgj CreateCipher(byte[] key, gzdly parameters);

    gcaut CreateAuthenticatedCipher(byte[] key, gzdly parameters);

    edhni CreateStreamCipher(byte[] key, gzdly parameters);
}

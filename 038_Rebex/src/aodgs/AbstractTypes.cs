/*
 * Declares contracts and value sets with no behavior of their own: mode, state and variant enums,
 * a key processor keyed on rsjml, a generic interface lookup, and byte codecs for PKCS key info.
 * The global usings make System and the Pkcs namespace visible in every file of the project.
 */
global using System;
global using Rebex.Security.Cryptography.Pkcs;
#pragma warning disable
namespace aodgs;

internal enum ProcessingMode
{
    First, Second, Third
}
internal enum OperationState
{
    Initial, Pending, Completed
}
internal enum EncodingVariant
{
    Default, Alternate, Extended
}
/// <summary>
/// Backed by byte, so each value fits in one byte, and None is zero, which is the default value.
/// </summary>
internal enum KeyUsageLevel : byte
{
    None, Partial, Full
}
internal interface IKeyProcessor
{
    bool Supports(rsjml key);
    byte[] Encrypt(byte[] data, rsjml key);
    byte[] Decrypt(byte[] data, rsjml key);
}
/// <summary>
/// Inside this namespace, an unqualified Converter means this delegate rather than
/// System.Converter.
/// </summary>
internal delegate T1 Converter<T0, T1>(T0 input);
internal interface IInterfaceProvider
{
    TInterface GetInterface<TInterface>() where TInterface : class;
}
internal interface IKeyAlgorithmInfo
{
    Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId Algorithm
    {
        get;
    }

    int KeySize
    {
        get;
    }

    string Name
    {
        get;
    }
}
internal interface IPrivateKeyInfoCodec
{
    Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);
    byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo info);
}
internal interface IPublicKeyInfoCodec
{
    Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
    byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo info);
}

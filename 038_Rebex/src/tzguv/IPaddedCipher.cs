/*
 * Cipher that reports whether it supports iogzz parameters and encrypts or decrypts whole byte
 * arrays.
 */
namespace tzguv;

internal interface IPaddedCipher
{
    bool Supports(iogzz parameters);
    byte[] Encrypt(byte[] data, iogzz parameters);
    byte[] Decrypt(byte[] data, iogzz parameters);
}

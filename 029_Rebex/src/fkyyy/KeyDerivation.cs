/*
 * Derives a key from an existing key by packing an output length and two length-prefixed values
 * into a pooled buffer, then passing that buffer with the key to xvrgo.esuts. The shorter overload
 * uses mjfsd.vytce of the hash algorithm as the output length and joins the same path.
 */
#nullable enable
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Sockets;
using System.Buffers;
using System.Runtime.CompilerServices;
namespace fkyyy
{
    /// <summary>
    /// Derives keys from an existing key and two length-prefixed input values.
    /// </summary>
    internal static class KeyDerivation
    {
        public static ujaip DeriveKey(ujaip key, tfkxx first, iusrd second, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
        {
            return DeriveKey(key, first, (cafez)second, (int)mjfsd.vytce(hashAlgorithm), hashAlgorithm);
        }

        public static ujaip DeriveKey(ujaip key, tfkxx first, cafez second, int outputLength, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
        {
            var info = EncodeInfo(first, second, outputLength);

            var derived = xvrgo.esuts((sngck)key, info, (int)mjfsd.vytce(hashAlgorithm), outputLength, hashAlgorithm);
            // The info buffer is handed to iyavu.iefvw only after derivation has consumed it.
            iyavu.iefvw(info);
            return (ujaip)derived;
        }

        private static hphvu<byte> EncodeInfo(tfkxx first, cafez second, int outputLength)
        {
            int secondLength = second.nsfon.hdfnn;
            int firstLength = first.lgbsh.hdfnn;

            // The four extra bytes are two for the output length and one for each value's length
            // prefix; for example, values of 3 and 5 bytes give 12.
            int totalLength = 4 + firstLength + secondLength;
            // The rented array may be longer than requested, so the slice keeps exactly
            // totalLength bytes.
            hphvu<byte> buffer = zlhrz.nvtur(ArrayPool<byte>.Shared.Rent(totalLength), 0, totalLength);
            using (var writer = ffpfz.dwwry.vwcve(buffer))
            {
                writer.lxfdg((ushort)outputLength); // output length
                writer.wkisd((byte)firstLength); // first value's length
                ahujq.roqpt(writer, (hphvu<byte>)first);
                writer.wkisd((byte)secondLength); // second value's length
                ahujq.roqpt(writer, (hphvu<byte>)second);
            }
            return buffer;
        }
    }
}

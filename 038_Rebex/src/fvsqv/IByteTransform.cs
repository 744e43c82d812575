/*
 * Declares a contract that turns one byte array into another.
 */
using fhsze.zdogf;
using fhsze.zhime.zafwy;
using fhsze.zhime.zdslo;
using Rebex;
using Rebex.IO.Certificates;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace fvsqv
{
    internal interface IByteTransform
    {
        /// <summary>
        /// The interface does not state whether the input array is left unchanged.
        /// </summary>
        byte[] Transform(byte[] input);
    }

}

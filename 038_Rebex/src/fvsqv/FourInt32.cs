/*
 * A mutable struct with four public int fields; assigning it copies all four values.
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
    internal struct FourInt32
    {
        public int First;

        public int Second;

        public int Third;

        public int Fourth;
    }

}

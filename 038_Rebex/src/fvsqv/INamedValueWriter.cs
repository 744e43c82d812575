/*
 * Extends mqsio with a generic method that writes a named value of any type T.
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
    internal interface INamedValueWriter : mqsio
    {
        /// <summary>
        /// The target and the result are both of type apmai.
        /// </summary>
        apmai WriteValue<T>(apmai target, string name, T value);
    }

}

/*
 * Mutable property contract covering tcgsl and cipher collections, a chosen strcz, a string, a
 * byte buffer, integer values and two boolean checks.
 */
using Rebex.Net;

namespace xaaom
{
    internal interface ysgot
    {
        dqdmk<tcgsl> qbjzu { get; set; }
        dqdmk<TlsCipher> vjhro { get; set; }
        /// <summary>
        /// pggqf has only a getter, so callers read it but cannot replace it.
        /// </summary>
        jlehw<strcz> pggqf { get; }
        strcz fkxta { get; set; }
        bool tmeus { get; }
        string mstcz { get; set; }
        pwmph<byte> zhser { get; set; }
        int bdkwr { get; set; }
        /// <summary>
        /// Nullable, so null can mean that no value is set.
        /// </summary>
        int? zioqc { get; set; }
        bool evtkr();
        bool ztzse();
    }
}

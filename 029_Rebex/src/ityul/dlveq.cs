/*
 * A settable state holder: wrapped jxnbh and TlsCipher values, a vhtus list and a current vhtus, a
 * string, a byte buffer, an int and a nullable int, plus two bool checks.
 */
using Rebex;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface dlveq
    {
        ujybb<jxnbh> eecds { get; set; }
        ujybb<Rebex.Net.TlsCipher> cphaf { get; set; }
        piuuw<vhtus> twhuf { get; }
        vhtus ucioi { get; set; }
        bool hjaku { get; }
        string hdsuz { get; set; }
        pwext<byte> foafo { get; set; }
        int lvjtt { get; set; }
        /// <summary>
        /// Nullable, so null is distinct from every int, including 0.
        /// </summary>
        int? ilyda { get; set; }
        bool lmbvg();
        bool fzlpg();
    }
}

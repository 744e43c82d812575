/*
 * Has the shape of a symmetric cipher: two settable byte arrays, an int size and the legal
 * KeySizes. Transform factories come in pairs, one without arguments and one taking a key and IV,
 * plus two parameterless void methods.
 */
using System.Security.Cryptography;

namespace dudog {

    internal interface ymfyg {
        byte[] vucdl { get; set; }
        byte[] lnlea { get; set; }
        int wzump { get; set; }
        KeySizes[] ryicd { get; }
        ICryptoTransform idcql();
        ICryptoTransform nuhcp(byte[] key, byte[] iv);
        ICryptoTransform xdjzp();
        ICryptoTransform asxwc(byte[] key, byte[] iv);
        void nxbgd();
        void vperu();
    }
}

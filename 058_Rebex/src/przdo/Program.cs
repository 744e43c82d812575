/*
 * Builds vvfjp objects from an xdiuk private key. CreateFromKeyFile accepts only RSA and ECDSA,
 * loads the key from a path through LoadPrivateKey and passes three key-usage flags to Create.
 * CreateFromKey passes an existing key with DigitalSignature alone. Create is the shared path: it
 * resolves the hash algorithm and key parameters through rhpgb, fills a yzycv request and hands it
 * to mehbu.jjhzt.
 */
using System;

namespace przdo;

public static class CertificateFactory {
    public static readonly TimeSpan MaximumValidity = TimeSpan.FromDays(36530);

    public static vvfjp CreateFromKeyFile(string pathToPrivateKey, Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName keyType, int keyLength, string hashingAlgorithmId, DateTime notAfter, string[] privateKeyData) {
        // Any other algorithm throws before the key file is read; the message includes
        // keyType.ToString().
        switch (keyType) {
            case Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.RSA:
            case Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName.ECDSA:
                break;
            default:
                throw rpjhm.pdqhx(string.Concat(
                    global::af.av(32027),
                    keyType.ToString(),
                    global::af.av(32502),
                    global::af.av(32471),
                    global::af.av(32475),
                    global::af.av(32452),
                    global::af.av(31822)));
        }

        var loadResult = LoadPrivateKey(pathToPrivateKey, global::af.av(32458));

        // LoadPrivateKey reports failure as a value rather than throwing. The lambda given to
        // wlyce wraps that failure message in an ArgumentException passed to jsbob.cdalg.
        var privateKey = loadResult.wlyce(message => jsbob.cdalg(new ArgumentException(message)));

        return Create(privateKey, keyType, keyLength, hashingAlgorithmId, notAfter, privateKeyData, vwlot.DigitalSignature | vwlot.KeyEncipherment | vwlot.DataEncipherment);
    }

    public static vvfjp CreateFromKey(xdiuk privateKey, Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName keyType, int keyLength, string hashingAlgorithmId, DateTime notAfter, string[] privateKeyData) {
        return Create(privateKey, keyType, keyLength, hashingAlgorithmId, notAfter, privateKeyData, vwlot.DigitalSignature);
    }

    public static vvfjp Create(xdiuk privateKey, Rebex.SftpServer.Util.AsymmetricKeyAlgorithmName keyType, int keyLength, string hashingAlgorithmId, DateTime notAfter, string[] privateKeyData, vwlot keyUsage) {
        var hashingAlgorithm = rhpgb.zaebw(in hashingAlgorithmId);

        var keyParameters = rhpgb.omoaj(in keyType, in keyLength);

        var request = new yzycv {
            cjzhw = privateKey,
            llkna = hashingAlgorithm,
            ewajz = DateTime.Now,
            nzrub = notAfter
        };

        // privateKeyData must be non-null, because Length is read directly; an empty array leaves
        // fxfli uncalled.
        if (privateKeyData.Length != 0)
            request.fxfli(privateKeyData);

        // A new Guid supplies 16 fresh bytes on each call, so repeated calls with identical
        // arguments still differ here.
        request.sxkij(Guid.NewGuid().ToByteArray());

        request.vqlav(new[] { global::af.av(32434), });

        request.qpojn = keyUsage;

        var certificate = mehbu.jjhzt(request, keyParameters);

        certificate.kioob(keyParameters);

        return certificate;
    }

    public static jwbfx<xdiuk> LoadPrivateKey(string path, string fileDescription) {
        try {
            var privateKey = new xdiuk(path);
            return jwbfx<xdiuk>.ziser(privateKey);
        } catch (Exception ex) {
            return jwbfx<xdiuk>.khhyh(string.Concat(
                global::af.av(32420),
                fileDescription,
                global::af.av(32429),
                path,
                global::af.av(32400),
                ex.Message));
        }
    }
}

/*
 * Models a certification request: an esqqe holding subject and public key, an extensions list and,
 * once signed, the encoded info plus signature algorithm and signature value. It is either built
 * from subject and key and then signed once by kkwml, xengr or udxje, or read from DER or PEM
 * bytes, after which hkgcg decodes the info again and pulls extensions out of their attribute.
 * Signing and verifying both work on the exact bytes kept in encodedInfo. byqtu, trlkb and ytbin
 * export only after signing or parsing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace tzguv;

public class yfrln : xlbgj
{
    private jqlpp encodedInfo;

    private qnbce signatureAlgorithm;

    private xhvib signature;

    private esqqe info;

    private bffmj subjectName;

    private jlvor extensions;

    public yfrln(bffmj subject, atias publicKey)
    {
        if (subject == null)
        {
            throw new ArgumentNullException("subject");
        }
        if (publicKey == null)
        {
            throw new ArgumentNullException("publicKey");
        }
        info = new esqqe();
        info.cvlzo = subject;
        info.nndok = publicKey;
        // Kept apart from info, so cwzev returns this object here and the value from mhfjq after
        // parsing.
        subjectName = subject;
        extensions = new jlvor();
    }

    public yfrln(byte[] request)
    {
        if (request == null)
        {
            throw new ArgumentNullException("request");
        }
        if (request.Length == 0)
        {
            throw new ArgumentException("No data.", "request");
        }
        // 48 (0x30) is the DER SEQUENCE tag byte; any other first byte sends the input to the PEM
        // parser.
        if (request[0] != 48)
        {
            request = DecodePem(request);
        }
        tsujt.oofeq(this, request);
    }

    private static byte[] DecodePem(byte[] data)
    {
        // Bytes of 127 or above are rejected before text conversion, so only 7-bit text is parsed.
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] >= 127)
            {
                throw new CryptographicException("Invalid certification request format.");
            }
        }
        string text = worke.rvkfe.GetString(data, 0, data.Length);
        text = text.TrimEnd('\0').Trim();
        // Header lines that contain NEW are rewritten to the plain form, so both header styles
        // pass the checks below.
        text = text.Replace("NEW CERTIFICATE REQUEST", "CERTIFICATE REQUEST");
        string header = "-----BEGIN CERTIFICATE REQUEST-----";
        string footer = "-----END CERTIFICATE REQUEST-----";
        if (!text.StartsWith(header, StringComparison.Ordinal))
        {
            throw new CryptographicException("Invalid certification request format.");
        }
        if (!text.EndsWith(footer, StringComparison.Ordinal))
        {
            throw new CryptographicException("Invalid certification request format.");
        }
        // Keeps only the text between header and footer, e.g. a 200-character text loses 35 + 33
        // characters and leaves 132; Convert.FromBase64String ignores the whitespace inside.
        text = text.Substring(header.Length, text.Length - header.Length - footer.Length);
        try
        {
            return Convert.FromBase64String(text);
        }
        catch (FormatException ex)
        {
            throw new CryptographicException("Invalid Base-64 encoding of a certification request.", ex);
        }
    }

    private void EnsureSigned()
    {
        if (signature == null)
        {
            throw new InvalidOperationException("The request has not been signed yet.");
        }
    }

    public void ytbin(string filePath)
    {
        if (filePath == null)
        {
            throw new ArgumentNullException("filePath");
        }
        EnsureSigned();
        using Stream stream = xvllp.saymm(filePath);
        trlkb(stream);
    }

    public void trlkb(Stream stream)
    {
        if (stream == null)
        {
            throw new ArgumentNullException("stream");
        }
        // byqtu runs first, so an unsigned request throws before anything is written to the
        // stream.
        byte[] data = byqtu();
        using StreamWriter writer = new StreamWriter(uzldp.nffmo(stream));
        writer.WriteLine("-----BEGIN CERTIFICATE REQUEST-----");
        piubo.zmrrz(writer, data);
        writer.WriteLine("-----END CERTIFICATE REQUEST-----");
    }

    public bool rvaxt()
    {
        return xgkuv(null);
    }

    public bool xgkuv(bffmj subject)
    {
        if (signature == null)
        {
            throw new InvalidOperationException("The request has not been signed yet.");
        }
        using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm())
        {
            // Checks the signature with the public key carried in the request itself, over the
            // bytes kept in encodedInfo.
            algorithm.ImportKey(info.nndok);
            byte[] data = encodedInfo.qnrnb;
            yebvh parameters = CreateSignatureParameters(algorithm.Algorithm);
            if (!algorithm.VerifyMessage(data, signature.wqkeq, parameters))
            {
                return false;
            }
        }
        // The optional subject check compares string forms, so two names match only if they print
        // the same.
        if (subject != null && info.cvlzo.ToString() != subject.ToString())
        {
            return false;
        }
        return true;
    }

    public void kkwml(kdffz privateKey, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm)
    {
        if (privateKey == null)
        {
            throw new ArgumentNullException("privateKey");
        }
        if (signature != null)
        {
            throw new InvalidOperationException("The request has already been signed.");
        }
        using Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm();
        algorithm.ImportKey(privateKey);
        // The identifier must be set before Sign, because Sign builds its parameters from it.
        signatureAlgorithm = algorithm.GetSignatureAlgorithmIdentifier(hashAlgorithm);
        Sign(algorithm);
    }

    public void xengr(Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm)
    {
        if (algorithm == null)
        {
            throw new ArgumentNullException("algorithm");
        }
        if (signature != null)
        {
            throw new InvalidOperationException("The request has already been signed.");
        }
        signatureAlgorithm = algorithm.GetSignatureAlgorithmIdentifier(hashAlgorithm);
        Sign(algorithm);
    }

    public void udxje(AsymmetricAlgorithm algorithm, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm)
    {
        if (algorithm == null)
        {
            throw new ArgumentNullException("algorithm");
        }
        if (signature != null)
        {
            throw new InvalidOperationException("The request has already been signed.");
        }
        using Rebex.Security.Cryptography.AsymmetricKeyAlgorithm keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.CreateFrom(algorithm, false);
        signatureAlgorithm = keyAlgorithm.GetSignatureAlgorithmIdentifier(hashAlgorithm);
        Sign(keyAlgorithm);
    }

    private void Sign(Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm)
    {
        // Non-empty extensions go into the info's attributes under OID 1.2.840.113549.1.9.14, the
        // attribute hkgcg reads them back from; an empty list adds no attribute.
        if (extensions.Count > 0)
        {
            byte[] encodedExtensions = nlmwj.iuimf(extensions);
            lqawi attribute = new lqawi(new wizuq("1.2.840.113549.1.9.14"), new byte[][] { encodedExtensions });
            info.aliuh.Add(attribute);
        }
        extensions.rdvsx();
        info.aliuh.rdvsx();
        // The info is encoded once, and these exact bytes are both signed and kept in encodedInfo,
        // so wgofq later writes what was signed.
        byte[] data = nlmwj.iuimf(info);
        encodedInfo = new jqlpp(data);
        yebvh parameters = CreateSignatureParameters(algorithm.Algorithm);
        byte[] signatureValue = algorithm.SignMessage(data, parameters);
        // signature is set last, so if signing throws, the request still counts as unsigned.
        signature = new xhvib(signatureValue, 0);
    }

    private yebvh CreateSignatureParameters(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId)
    {
        yebvh parameters = new yebvh();
        parameters.tnbrx = signatureAlgorithm.httdf(true);
        // ECDSA keys also get SignatureFormat.Pkcs; other key types get only tnbrx from httdf.
        if (algorithmId == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa)
        {
            parameters.ripin = Rebex.Security.Cryptography.SignatureFormat.Pkcs;
        }
        return parameters;
    }

    public atias aveiu => info.nndok;

    public bffmj cwzev => subjectName;

    public string[] vfwlm()
    {
        xcjdg alternativeNames = null;
        for (int i = 0; i < extensions.Count; i++)
        {
            if (extensions[i].ayxbv == "2.5.29.17")
            {
                alternativeNames = extensions[i];
                break;
            }
        }
        if (alternativeNames == null)
        {
            return null;
        }
        zjfkv names = new zjfkv();
        tsujt.oofeq(names, alternativeNames.bsbdb);
        List<string> list = new List<string>();
        // Names of kind gnajw.omwzh come first, then IP addresses as text; null, not an empty
        // array, means no such extension or no usable entries.
        foreach (string name in names.dwzkd(gnajw.omwzh))
        {
            list.Add(name);
        }
        foreach (IPAddress address in names.szqck())
        {
            list.Add(address.ToString());
        }
        if (list.Count == 0)
        {
            return null;
        }
        return list.ToArray();
    }

    public vifci pqffs => info.aliuh;

    public jlvor kcdkq => extensions;

    public byte[] byqtu()
    {
        EnsureSigned();
        return nlmwj.iuimf(this);
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        return index switch
        {
            0 => encodedInfo = new jqlpp(), 
            1 => signatureAlgorithm = new qnbce(), 
            2 => signature = new xhvib(), 
            _ => null, 
        };
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    void xlbgj.hkgcg()
    {
        if (encodedInfo == null)
        {
            throw new CryptographicException("Certificate request info not found in certification request.");
        }
        if (signatureAlgorithm == null)
        {
            throw new CryptographicException("Signature algorithm not found in certification request.");
        }
        if (signature == null)
        {
            throw new CryptographicException("Signature not found in certification request.");
        }
        // info is rebuilt by decoding encodedInfo, so it reflects exactly the bytes that
        // verification checks.
        info = new esqqe();
        tsujt.oofeq(info, encodedInfo.qnrnb);
        subjectName = info.cvlzo.mhfjq();
        using (IEnumerator<lqawi> enumerator = info.aliuh.ssvkn())
        {
            while (enumerator.MoveNext())
            {
                lqawi attribute = enumerator.Current;
                // If several such attributes carry values, the last one wins; a request without
                // one ends with an empty extensions list.
                if (attribute.dzmdr.xtwrs == "1.2.840.113549.1.9.14" && attribute.rrxmm.Count != 0)
                {
                    byte[] value = attribute.rrxmm[0];
                    extensions = new jlvor(value);
                    extensions.rdvsx();
                }
            }
        }
        extensions = extensions ?? new jlvor();
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        // Only the three stored parts are written; info and extensions are not encoded again, so
        // changes to them after signing do not reach the output.
        writer.bybgd(encodedInfo, signatureAlgorithm, signature);
    }
}

/*
 * Maps each supported cipher suite to its AEAD sizes (IV, block, tag, key) and to factories that
 * build record encryptors and decryptors. The public creators take either a lkkvv or a dcmrt key,
 * validate it and pass its bytes on. Overloads without an explicit blkid derive one from the tag
 * and block tables. An unknown suite fails with Tls13Exception on creation but with
 * KeyNotFoundException from the size getters. Dispose clears the factory tables, and later calls
 * that pass through uwggk throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13;

namespace tvxml;

internal class hizba : ozoxq, ffqxd, deuwn, IDisposable, lrbhk, lywax, ooakj
{
    /// <summary>
    /// Format string that shyef.sbrqz fills with the suite when no factory exists for it.
    /// </summary>
    private const string UnsupportedAead = "Unsupported AEAD in the CipherSuite: {0}";

    /// <summary>
    /// All six tables are keyed by the same three suites, but tmcoz and tpgwv consult only
    /// encryptorFactories. A suite added there must also be added to every size table, or its
    /// getters will throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<Rebex.Net.Tls13.StandardCipherSuite, qdusm> tagLengths;
    private readonly Dictionary<Rebex.Net.Tls13.StandardCipherSuite, zpmbi> blockLengths;
    private readonly Dictionary<Rebex.Net.Tls13.StandardCipherSuite, Func<Rebex.Net.Tls13.StandardCipherSuite, mepqk<byte>, blkid, bfafj>> decryptorFactories;
    private readonly Dictionary<Rebex.Net.Tls13.StandardCipherSuite, Func<Rebex.Net.Tls13.StandardCipherSuite, mepqk<byte>, blkid, ahfbh>> encryptorFactories;
    private readonly Dictionary<Rebex.Net.Tls13.StandardCipherSuite, eyxoz> ivLengths;
    private readonly Dictionary<Rebex.Net.Tls13.StandardCipherSuite, hpjab> keyLengths;
    private bool disposed;

    public hizba()
    {
        // Each of the three suites gets IV length 12, and block and tag lengths 16. The first two
        // suites share one instance per table, while the third gets its own.
        eyxoz value = new eyxoz(12);
        ivLengths = new Dictionary<Rebex.Net.Tls13.StandardCipherSuite, eyxoz>
        {
            { (Rebex.Net.Tls13.StandardCipherSuite)4865, value },
            { (Rebex.Net.Tls13.StandardCipherSuite)4866, value },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4867,
                new eyxoz(12)
            }
        };
        zpmbi value2 = new zpmbi(16);
        blockLengths = new Dictionary<Rebex.Net.Tls13.StandardCipherSuite, zpmbi>
        {
            { (Rebex.Net.Tls13.StandardCipherSuite)4865, value2 },
            { (Rebex.Net.Tls13.StandardCipherSuite)4866, value2 },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4867,
                new zpmbi(16)
            }
        };
        qdusm value3 = new qdusm(16);
        tagLengths = new Dictionary<Rebex.Net.Tls13.StandardCipherSuite, qdusm>
        {
            { (Rebex.Net.Tls13.StandardCipherSuite)4865, value3 },
            { (Rebex.Net.Tls13.StandardCipherSuite)4866, value3 },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4867,
                new qdusm(16)
            }
        };
        // Key lengths differ: 4865 maps to hpjab(128), while 4866 and 4867 map to hpjab(256).
        keyLengths = new Dictionary<Rebex.Net.Tls13.StandardCipherSuite, hpjab>
        {
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4865,
                new hpjab(128)
            },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4866,
                new hpjab(256)
            },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4867,
                new hpjab(256)
            }
        };
        // 4865 and 4866 both use the GCM-named factories and differ only in key length; 4867 uses
        // the ChaCha-named ones.
        encryptorFactories = new Dictionary<Rebex.Net.Tls13.StandardCipherSuite, Func<Rebex.Net.Tls13.StandardCipherSuite, mepqk<byte>, blkid, ahfbh>>
        {
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4865,
                CreateGcmEncryptor
            },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4866,
                CreateGcmEncryptor
            },
            { (Rebex.Net.Tls13.StandardCipherSuite)4867, CreateChaChaEncryptor }
        };
        decryptorFactories = new Dictionary<Rebex.Net.Tls13.StandardCipherSuite, Func<Rebex.Net.Tls13.StandardCipherSuite, mepqk<byte>, blkid, bfafj>>
        {
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4865,
                CreateGcmDecryptor
            },
            {
                (Rebex.Net.Tls13.StandardCipherSuite)4866,
                CreateGcmDecryptor
            },
            { (Rebex.Net.Tls13.StandardCipherSuite)4867, CreateChaChaDecryptor }
        };
        disposed = false;
    }

    public virtual hpjab pqxlb(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
    {
        uwggk();
        // The dictionary indexer is used here, so an unsupported suite throws
        // KeyNotFoundException.
        return keyLengths[cipherSuite];
    }

    public virtual bool tmcoz(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
    {
        uwggk();
        // Support is decided by encryptorFactories alone. After Dispose clears that table, uwggk
        // throws before this method could report false.
        return encryptorFactories.ContainsKey(cipherSuite);
    }

    public virtual eyxoz kszrf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
    {
        uwggk();
        return ivLengths[cipherSuite];
    }

    public virtual qdusm ekbjq(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
    {
        uwggk();
        return tagLengths[cipherSuite];
    }

    public virtual mepqk<Rebex.Net.Tls13.StandardCipherSuite> tpgwv()
    {
        uwggk();
        // Returns a new array of the encryptor table's keys, in the dictionary's enumeration
        // order.
        return (mepqk<Rebex.Net.Tls13.StandardCipherSuite>)encryptorFactories.Keys.ToArray();
    }

    public virtual zpmbi gqjse(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
    {
        uwggk();
        return blockLengths[cipherSuite];
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        zsdgg(true);
        disposed = true;
    }

    public fxfzr eitxf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key, blkid parameters)
    {
        uwggk();
        key.pvpxf();
        // The lkkvv overloads validate the key with pvpxf and use jjaym, while the dcmrt overloads
        // validate it with avzdh and use pagsg. The declared return types fxfzr, ahfbh and blpse
        // all come from the same ahfbh that eeniv builds.
        return eeniv(cipherSuite, key.jjaym, parameters);
    }

    public fxfzr bvbpx(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key)
    {
        uwggk();
        key.pvpxf();
        return mbuhb(cipherSuite, key.jjaym);
    }

    public ahfbh qskwf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key, blkid parameters)
    {
        uwggk();
        key.pvpxf();
        return eeniv(cipherSuite, key.jjaym, parameters);
    }

    public ahfbh uyzez(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key)
    {
        uwggk();
        key.pvpxf();
        return mbuhb(cipherSuite, key.jjaym);
    }

    public blpse edcrx(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key, blkid parameters)
    {
        uwggk();
        key.avzdh();
        return eeniv(cipherSuite, key.pagsg, parameters);
    }

    public blpse vhtgf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key)
    {
        uwggk();
        key.avzdh();
        return mbuhb(cipherSuite, key.pagsg);
    }

    public ahfbh dxvxp(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key, blkid parameters)
    {
        uwggk();
        key.avzdh();
        return eeniv(cipherSuite, key.pagsg, parameters);
    }

    public ahfbh pytax(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key)
    {
        uwggk();
        key.avzdh();
        return mbuhb(cipherSuite, key.pagsg);
    }

    public fkrcl wcaat(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key, blkid parameters)
    {
        uwggk();
        key.pvpxf();
        // The decrypting overloads mirror the encrypting ones: they route to srklz or sfspf, and
        // the bfafj built there is returned typed as fkrcl, ttogt or bfafj.
        return srklz(cipherSuite, key.jjaym, parameters);
    }

    public fkrcl haanw(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key)
    {
        // There is no uwggk call here because sfspf runs the disposal check before any factory is
        // used.
        key.pvpxf();
        return sfspf(cipherSuite, key.jjaym);
    }

    public bfafj kbyft(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key, blkid parameters)
    {
        uwggk();
        key.pvpxf();
        return srklz(cipherSuite, key.jjaym, parameters);
    }

    public bfafj rvcrb(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, lkkvv key)
    {
        // As in haanw, disposal is checked by sfspf.
        key.pvpxf();
        return sfspf(cipherSuite, key.jjaym);
    }

    public ttogt trpfy(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key, blkid parameters)
    {
        uwggk();
        key.avzdh();
        return srklz(cipherSuite, key.pagsg, parameters);
    }

    public ttogt rootx(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key)
    {
        uwggk();
        key.avzdh();
        return sfspf(cipherSuite, key.pagsg);
    }

    public bfafj cvsnj(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key, blkid parameters)
    {
        uwggk();
        key.avzdh();
        return srklz(cipherSuite, key.pagsg, parameters);
    }

    public bfafj evdqd(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, dcmrt key)
    {
        uwggk();
        key.avzdh();
        return sfspf(cipherSuite, key.pagsg);
    }

    protected virtual ahfbh eeniv(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key, blkid parameters)
    {
        // This method has no disposal check of its own and relies on its public callers. Being
        // virtual, it can be overridden to serve other suites.
        if (!encryptorFactories.TryGetValue(cipherSuite, out var factory))
        {
            throw new Tls13Exception(shyef.sbrqz(UnsupportedAead, cipherSuite));
        }

        return factory(cipherSuite, key, parameters);
    }

    protected ahfbh mbuhb(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key)
    {
        // GetAeadParameters reads the tag and block tables through the public getters, and each of
        // them checks disposal.
        return eeniv(cipherSuite, key, GetAeadParameters(cipherSuite));
    }

    protected virtual bfafj srklz(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key, blkid parameters)
    {
        if (!decryptorFactories.TryGetValue(cipherSuite, out var factory))
        {
            throw new Tls13Exception(shyef.sbrqz(UnsupportedAead, cipherSuite));
        }

        return factory(cipherSuite, key, parameters);
    }

    protected virtual bfafj sfspf(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key)
    {
        uwggk();
        return srklz(cipherSuite, key, GetAeadParameters(cipherSuite));
    }

    protected void zsdgg(bool disposing)
    {
        if (disposing)
        {
            // Only the factory tables are cleared. The size tables stay filled, but they cannot be
            // reached because every getter checks disposal first.
            encryptorFactories.Clear();
            decryptorFactories.Clear();
        }
    }

    protected virtual void uwggk()
    {
        if (disposed)
        {
            gyktu.hrgrr(GetType());
        }
    }

    private blkid GetAeadParameters(Rebex.Net.Tls13.StandardCipherSuite cipherSuite)
    {
        qdusm tagLength = ekbjq(cipherSuite);
        zpmbi blockLength = gqjse(cipherSuite);
        // For any of the three suites this yields a blkid built from tag length 16 and block
        // length 16.
        return new blkid(tagLength, blockLength);
    }

    private static bfafj CreateGcmDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key, blkid parameters)
    {
        // The key bytes come from rgvsq, and genmq and dtgub reach vwshe cast to int.
        return new bfafj(vwshe.tazeu(key.rgvsq(), (int)parameters.genmq, (int)parameters.dtgub));
    }

    private static ahfbh CreateGcmEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key, blkid parameters)
    {
        return new ahfbh(vwshe.wlzay(key.rgvsq(), (int)parameters.genmq, (int)parameters.dtgub));
    }

    private static ahfbh CreateChaChaEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key, blkid parameters)
    {
        // The ChaCha-named factories use only the key bytes and ignore both the suite and blkid.
        return new ahfbh(new tnzuz(key.rgvsq()));
    }

    private static bfafj CreateChaChaDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, mepqk<byte> key, blkid parameters)
    {
        return new bfafj(new faqet(key.rgvsq()));
    }
}

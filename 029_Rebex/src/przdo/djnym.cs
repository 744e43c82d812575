/*
 * Holds the parameters a server settled on (version, cipher suite, hash algorithm, key shares,
 * keys, two data lists, extras, free text) together with the ajoaa start message they came from.
 * All of these are fixed in the constructor and only read afterwards. The one mutable part is a
 * per-instance vmnoj store of umrqr entries, which can be added to, queried by ealom key and
 * cleared. Disposal clears that store. Every public member calls gnucd before touching state.
 */
#nullable disable
#pragma warning disable CS1591
using System.Collections.Generic;

namespace przdo;

internal class djnym : hrwgf
{
    public const string bhkqu = "ServerNegotiatedParams";

    private readonly vmnoj store;

    private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

    private readonly ajoaa handshakeStart;

    private readonly yyybm version;

    private readonly Rebex.Net.Tls13.StandardCipherSuite cipherSuite;

    [xueel]
    private krgyz<uyqul> shares;

    [xueel]
    private krgyz<yhpve> keys;

    [xueel]
    private grzng<xdidz> firstData;

    [xueel]
    private grzng<xdidz> secondData;

    [xueel]
    private krgyz<fqmee> extraItems;

    [xueel]
    private grzng<oclel> extraData;

    private readonly string text;

    public djnym(yyybm version, Rebex.Net.Tls13.StandardCipherSuite cipherSuite, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, krgyz<uyqul> shares, krgyz<yhpve> keys, grzng<xdidz> firstData, grzng<xdidz> secondData, ajoaa handshakeStart, krgyz<fqmee> extraItems, grzng<oclel> extraData, string text)
    {
        this.version = version;
        this.cipherSuite = cipherSuite;
        this.shares = shares;
        this.keys = keys;
        this.firstData = firstData;
        this.secondData = secondData;
        // The store is always created here rather than passed in, so each instance owns its
        // entries, and ocbbm or disposal clears only this instance's entries.
        store = new vmnoj();
        this.hashAlgorithm = hashAlgorithm;
        this.handshakeStart = handshakeStart;
        this.extraItems = extraItems;
        this.extraData = extraData;
        // A null text is replaced with an empty string, so dgldd never returns null.
        this.text = text ?? string.Empty;
    }

    public yyybm uvzww
    {
        get
        {
            gnucd();
            return version;
        }
    }

    public Rebex.Net.Tls13.StandardCipherSuite nders
    {
        get
        {
            gnucd();
            return cipherSuite;
        }
    }

    public krgyz<uyqul> syovp
    {
        get
        {
            gnucd();
            return shares;
        }
    }

    public ealom avhnj
    {
        get
        {
            gnucd();
            krgyz<uyqul> items = syovp;
            // Projects each share to its zbrnj value through bvxtb, with ealom.fpmnd supplied by
            // the fallback delegate.
            return items.bvxtb((uyqul item) => item.zbrnj, () => ealom.fpmnd);
        }
    }

    public krgyz<yhpve> tgskd
    {
        get
        {
            gnucd();
            return keys;
        }
    }

    public bool geyes
    {
        get
        {
            gnucd();
            krgyz<yhpve> items = tgskd;
            // Derived from the key list's wopni flag on each read, not cached.
            return items.wopni;
        }
    }

    public grzng<xdidz> mevje
    {
        get
        {
            gnucd();
            return firstData;
        }
    }

    public grzng<xdidz> fvkzo
    {
        get
        {
            gnucd();
            return secondData;
        }
    }

    public override string iseim()
    {
        gnucd();
        return global::gp.he(39275);
    }

    public override bool aicbm
    {
        get
        {
            gnucd();
            return true;
        }
    }

    public IEnumerable<umrqr> nyxgh
    {
        get
        {
            gnucd();
            return store.iujdj;
        }
    }

    public Rebex.Security.Cryptography.HashingAlgorithmId qeuei
    {
        get
        {
            gnucd();
            return hashAlgorithm;
        }
    }

    public ajoaa zfskn
    {
        get
        {
            gnucd();
            return handshakeStart;
        }
    }

    public krgyz<fqmee> qzypp
    {
        get
        {
            gnucd();
            return extraItems;
        }
    }

    public grzng<oclel> qokcf
    {
        get
        {
            gnucd();
            return extraData;
        }
    }

    public string dgldd
    {
        get
        {
            gnucd();
            return text;
        }
    }

    public virtual bool fccqo()
    {
        gnucd();
        // With keys present (geyes true) the result is always false. Otherwise the answer comes
        // from the start message's jolmd, i.e. whether its context holds latwq.ysvaf or
        // latwq.byuka items.
        if (!geyes)
        {
            return zfskn.jolmd();
        }

        return false;
    }

    public virtual bool dxkwy()
    {
        gnucd();
        // Unlike fccqo, this does not look at geyes and depends only on the start message's fmhni
        // check.
        return zfskn.fmhni();
    }

    /// <summary>
    /// rjmmj adds through cqtag, kwbeb and loefl query by ealom key through ufioe and ldaau, and
    /// ocbbm empties the store through tyoff.
    /// </summary>
    public void rjmmj(umrqr entry)
    {
        gnucd();
        store.cqtag(entry);
    }

    public umrqr kwbeb(ealom key)
    {
        gnucd();
        return store.ufioe(key);
    }

    public bool loefl(ealom key)
    {
        gnucd();
        return store.ldaau(key);
    }

    public void ocbbm()
    {
        gnucd();
        store.tyoff();
    }

    protected override int uadzp()
    {
        return 0;
    }

    protected override nqscu dqcok()
    {
        return nqscu.lssxn;
    }

    protected override nhffi<qpxjr> ougvf(bttvl visitor)
    {
        return visitor.dufkv(this);
    }

    protected override void iiwuy(bool disposing)
    {
        // Entries are cleared only on explicit disposal (disposing true); the finalizer path
        // leaves the store alone.
        if (disposing)
        {
            ocbbm();
        }
    }
}

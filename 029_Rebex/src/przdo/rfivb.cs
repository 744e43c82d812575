/*
 * Models a server hello message that can also act as a hello retry request. The constructor checks
 * its arguments, then computes three flags once from the random bytes and the extensions: whether
 * the random equals the retry marker, whether it ends in either of two downgrade markers, and
 * whether the rwvrz.dygqq extension is present. Extension queries and edits are forwarded to the
 * owned fdayw collection. xzvid and iseim choose their results from these flags. Disposal detaches
 * the extension collection atomically and disposes it.
 */
#nullable disable
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex;

namespace przdo;

internal class rfivb : hrwgf, fdayw, IDisposable
{
    public const string fzamq = "ServerHello";

    public const string krcac = "HelloRetryRequest";

    private readonly yyybm version;

    private readonly ushort cipherSuite;

    [xueel]
    private ArrayView<byte> sessionId;

    [xueel]
    private ArrayView<byte> random;

    private readonly byte compressionMethod;

    private readonly bool isHelloRetryRequest;

    private readonly bool hasDowngradeMarker;

    private readonly bool hasSpecialExtension;

    private fdayw extensions;

    public rfivb(sagkz source, yyybm version, ArrayView<byte> random, ArrayView<byte> sessionId, byte compressionMethod, ushort cipherSuite, fdayw extensions)
        : base(source)
    {
        // Extensions may not be null, a supplied source must have dlbsh equal to nqscu.uqiet, and
        // random may not be empty; a null source is allowed.
        if (extensions == null)
        {
            throw new ArgumentNullException(global::gp.he(60091));
        }

        if (source != null && source.dlbsh != nqscu.uqiet)
        {
            throw new ArgumentException(global::gp.he(39920));
        }

        if (random.IsEmpty)
        {
            throw new ArgumentException(global::gp.he(62841));
        }

        this.version = version;
        this.random = random;
        this.sessionId = sessionId;
        this.compressionMethod = compressionMethod;
        this.cipherSuite = cipherSuite;
        this.extensions = extensions;
        // These flags are fixed at construction, so later ffwpa or vzzaw calls do not change
        // bfile's answer.
        isHelloRetryRequest = mzwzo.baoea(svdtm.CoalesceToArray(), wahtm.ykwoj);
        hasDowngradeMarker = ezadq() || eqqhk();
        hasSpecialExtension = this.extensions.kxeer(rwvrz.dygqq);
    }

    /// <summary>
    /// Takes cipherSuite before compressionMethod, while the main constructor takes them the other
    /// way round; the forwarding call swaps them back.
    /// </summary>
    public rfivb(yyybm version, ArrayView<byte> random, ArrayView<byte> sessionId, ushort cipherSuite, byte compressionMethod, fdayw extensions)
        : this(null, version, random, sessionId, compressionMethod, cipherSuite, extensions)
    {
    }

    public yyybm bchpt
    {
        get
        {
            gnucd();
            return version;
        }
    }

    public ArrayView<byte> svdtm
    {
        get
        {
            gnucd();
            return random;
        }
    }

    public ArrayView<byte> wlxai
    {
        get
        {
            gnucd();
            return sessionId;
        }
    }

    public ushort vfuee
    {
        get
        {
            gnucd();
            return cipherSuite;
        }
    }

    public byte limar
    {
        get
        {
            gnucd();
            return compressionMethod;
        }
    }

    public IEnumerable<uucuq> veevm
    {
        get
        {
            gnucd();
            return extensions.veevm;
        }
    }

    public krgyz<uucuq> zcatx
    {
        get
        {
            gnucd();
            return extensions.zcatx;
        }
    }

    public int rprtd
    {
        get
        {
            gnucd();
            return extensions.rprtd;
        }
    }

    public krgyz<uucuq> jeqty(rwvrz type)
    {
        gnucd();
        return extensions.jeqty(type);
    }

    public int qzytk()
    {
        gnucd();
        return extensions.qzytk();
    }

    public bool kxeer(rwvrz type)
    {
        gnucd();
        return extensions.kxeer(type);
    }

    public void ffwpa(uucuq extension)
    {
        gnucd();
        extensions.ffwpa(extension);
    }

    public void vzzaw()
    {
        gnucd();
        extensions.vzzaw();
    }

    public virtual bool fjvrm
    {
        get
        {
            gnucd();
            return isHelloRetryRequest;
        }
    }

    public bool bfile
    {
        get
        {
            gnucd();
            return hasSpecialExtension;
        }
    }

    public virtual bool xunju()
    {
        gnucd();
        return hasDowngradeMarker;
    }

    public bool ezadq()
    {
        gnucd();
        return randomEndsWith(wahtm.hbjpu);
    }

    public bool eqqhk()
    {
        gnucd();
        return randomEndsWith(wahtm.wjgwi);
    }

    public override krgyz<yyybm> xzvid()
    {
        gnucd();
        // A retry request, a downgrade marker or a present rwvrz.wxgbz extension each yield the
        // empty krgyz<yyybm>.snfsr; only otherwise does the result come from ulvsv.wisfe on the
        // version.
        if (fjvrm || xunju() || kxeer(rwvrz.wxgbz))
        {
            return krgyz<yyybm>.snfsr;
        }

        return ulvsv.wisfe(bchpt);
    }

    public override string iseim()
    {
        gnucd();
        // Chooses between two message names depending on whether this is a retry request.
        if (!fjvrm)
        {
            return global::gp.he(54821);
        }

        return global::gp.he(58724);
    }

    public override string ToString()
    {
        gnucd();
        return mafkx.czqlz(this, new pvztf()).ToString();
    }

    protected override nhffi<qpxjr> ougvf(bttvl visitor)
    {
        return visitor.qzjmb(this);
    }

    protected override int uadzp()
    {
        // The fixed 8 bytes match a TLS ServerHello: 2 version, 1 session-id length, 2 cipher
        // suite, 1 compression, 2 extensions length. Example: a 32-byte random, a 32-byte session
        // id and 40 bytes of extensions give 2+32+1+32+2+1+2+40=112.
        return 2 + svdtm.Length + 1 + wlxai.Length + 2 + 1 + 2 + qzytk();
    }

    protected override nqscu dqcok()
    {
        return nqscu.uqiet;
    }

    protected override void iiwuy(bool disposing)
    {
        if (disposing)
        {
            fdayw current = extensions;
            // CompareExchange clears the field only while it still holds current, and Dispose runs
            // only when that exchange succeeds, so repeated or concurrent disposals dispose the
            // extensions once.
            if (current != null && Interlocked.CompareExchange(ref extensions, null, current) != null)
            {
                current.Dispose();
            }
        }

        base.iiwuy(disposing);
    }

    private bool randomEndsWith(ArrayView<byte> marker)
    {
        int length = marker.Length;
        // Compares the last marker.Length bytes of the random. Example: a 32-byte random and an
        // 8-byte marker give offset 24, so bytes 24–31 are checked.
        int offset = svdtm.Length - length;
        return mzwzo.ipzjn(svdtm.CoalesceToArray(), offset, marker.CoalesceToArray(), 0, length);
    }
}

/*
 * Holds the recipient entries of one blob and keeps each entry's link to that blob in step with
 * membership. Add, insert and replace require an entry with aerfd null and then attach it with
 * mosnk; remove and clear detach with mosnk(null), so an entry sits in at most one such
 * collection. During decoding rledk builds the children, keeping recognized ones in the typed list
 * and the rest as raw mklxp items, and xshbp writes both back out.
 */
namespace przdo;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

public class ifcji : uoenu<okfcb>, xhzls
{
    private readonly jpfiv associatedBlob;
    private bool containsOtherTypes;
    /// <summary>
    /// Raw children kept only so they can be re-encoded after the typed entries.
    /// </summary>
    private readonly ArrayList otherItems = new ArrayList();

    #region Constructors, fields

    public ifcji()
        : base(ydwri.pundl)
    {
        this.chehy();
    }

    internal ifcji(jpfiv associatedBlob)
        : base(ydwri.pundl)
    {
        this.associatedBlob = associatedBlob;
    }

    /// <summary>
    /// True once a child with index 0x10003 or 0x10004 has been decoded.
    /// </summary>
    internal bool gbmef
    {
        get { return this.containsOtherTypes; }
    }

    #endregion

    #region Item handling

    internal override void jejje(okfcb item)
    {
        if (item is null)
            throw new ArgumentNullException(bg.ck(56635));

        if (item.aerfd is not null)
            throw new CryptographicException(bg.ck(57200));

        this.CheckWritable();
        base.jejje(item);
        item.mosnk(this.associatedBlob);
    }

    internal override void winoz(int index, okfcb item)
    {
        if (item is null)
            throw new ArgumentNullException(bg.ck(56635));

        if (item.aerfd is not null)
            throw new CryptographicException(bg.ck(57200));

        base.winoz(index, item);
        item.mosnk(this.associatedBlob);
    }

    internal override bool wsksu(okfcb item)
    {
        if (item is null)
            throw new ArgumentNullException(bg.ck(56635));

        var blob = item.aerfd;
        var thisBlob = this.associatedBlob;

        // Reference comparison: an entry attached to another blob is rejected, and so is an
        // unattached entry when this collection has a blob.
        if (blob != thisBlob)
            throw new CryptographicException(bg.ck(56613));

        if (!base.wsksu(item))
            return false;

        item.mosnk(null);
        return true;
    }

    internal override void tldee(int index)
    {
        var item = this[index];
        base.tldee(index);
        item.mosnk(null);
    }

    internal override void jvdrg()
    {
        // The entries are copied before the base clear so that each one can still be detached
        // afterwards.
        var queue = Rebex.Utils.LightListFactory.CreateLegacyLightList<okfcb>(8);

        queue.AddRange(this.chbin);

        base.jvdrg();

        using (var enumerator = queue.GetEnumerator())
        {
            while (enumerator.MoveNext())
                enumerator.Current.mosnk(null);
        }
        queue.TryReleaseInnerSpan();
    }

    internal override void jwozn(int index, okfcb item)
    {
        var current = this[index];
        // Replacing an entry with itself returns early, before the attach check that could
        // otherwise reject it.
        if (current == item)
            return;

        if (item is null)
            throw new ArgumentNullException(bg.ck(56635));

        if (item.aerfd is not null)
            throw new CryptographicException(bg.ck(57200));

        base.jwozn(index, item);
        current.mosnk(null);
        item.mosnk(this.associatedBlob);
    }

    #endregion

    #region xhzls interface

    xhzls xhzls.rledk(ydwri tag, bool isPrimitive, int index)
    {
        // Indices below 0x10000 give nmmvj and 0x10001 gives rxpln, both added to the typed list;
        // every other index becomes a raw mklxp, including 0x10003 and 0x10004, which also set the
        // flag.
        switch (index)
        {
            case < 0x10000:
            {
                var result = new nmmvj();
                this.chbin.Add(result);
                return result;
            }
            case 0x10001:
            {
                var result = new rxpln();
                this.chbin.Add(result);
                return result;
            }
            case 0x10003:
            case 0x10004:
                this.containsOtherTypes = true;
                break;
        }

        var other = new mklxp();
        this.otherItems.Add(other);
        return other;

    }

    void xhzls.xshbp(qiytt writer)
    {
        writer.dkvkm();

        var items = new xhzls[this.Count + this.otherItems.Count];

        ((ICollection)this.chbin).CopyTo(items, 0);
        this.otherItems.CopyTo(items, this.Count);

        // Only the typed part is scanned and each rxpln is wrapped in hvhvh with 0x01, so raw
        // items keep their decoded form and always follow the typed ones whatever their input
        // order.
        for (int i = 0; i < this.Count; ++i)
        {
            if (items[i] is rxpln)
                items[i] = new hvhvh(items[i], 0x01, ydwri.ghauf);
        }

        writer.zdqgz(ydwri.pundl, items);

        writer.rntko();
    }

    #endregion
}

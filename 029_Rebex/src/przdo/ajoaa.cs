/*
 * Wraps a non-null saiiq context as a message with a fixed name and a size of 0. It answers two
 * yes/no questions by scanning the context's hhhif items for particular bptli values. Each public
 * member calls gnucd before reading state. Visitors are routed to bttvl.bjqwq.
 */
#nullable disable
#pragma warning disable CS1591
using System;

namespace przdo;

internal class ajoaa : hrwgf
{
    private readonly saiiq context;

    private const string MessageName = "ServerHandshakeStart";

    public ajoaa(saiiq context)
    {
        // A null context skips the else branch and reaches the ArgumentNullException; a non-null
        // one is stored and the constructor returns early.
        if (context == null)
        {
        }
        else
        {
            this.context = context;
            return;
        }

        throw new ArgumentNullException(global::gp.he(39149));
    }

    public saiiq tjpod
    {
        get
        {
            gnucd();
            return context;
        }
    }

    public override string iseim()
    {
        gnucd();
        return global::gp.he(39198);
    }

    public override bool aicbm
    {
        get
        {
            gnucd();
            return true;
        }
    }

    public virtual bool jolmd()
    {
        gnucd();
        krgyz<pkoeo> items = tjpod.hhhif;
        // The predicate accepts bptli equal to either latwq.ysvaf or latwq.byuka, with false as
        // the fallback, so it is broader than fmhni's.
        return items.bvxtb((pkoeo item) => item.bptli == latwq.ysvaf || item.bptli == latwq.byuka, () => false);
    }

    public virtual bool fmhni()
    {
        gnucd();
        krgyz<pkoeo> items = tjpod.hhhif;
        // Only latwq.byuka matches here, so any item fmhni accepts is also accepted by jolmd's
        // predicate.
        return items.bvxtb((pkoeo item) => item.bptli == latwq.byuka, () => false);
    }

    protected override int uadzp()
    {
        return 0;
    }

    protected override nqscu dqcok()
    {
        return nqscu.gvbgf;
    }

    protected override nhffi<qpxjr> ougvf(bttvl visitor)
    {
        return visitor.bjqwq(this);
    }

    protected override void iiwuy(bool disposing)
    {
    }
}

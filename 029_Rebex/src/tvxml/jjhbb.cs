/*
 * Abstract base for one side's key material in a key exchange. It owns the encoded key share, a
 * key agreement holder and a KEM key holder, and on disposal it disposes whichever holders are
 * filled. Derived classes implement byadl to produce a key pair from a peer's share, and may
 * override vdoik, whose default only returns the peer's share after a null check.
 */
using System;
using System.Diagnostics;

namespace tvxml;

internal abstract class jjhbb : IDisposable
{
    [tzvij]
    private mepqk<byte> keyShare;
    [tzvij]
    private uhxue<nclcf> agreementKeys;
    [tzvij]
    private uhxue<axpnl> kemKeys;
    private bool inUse;
    private bool disposed;
    private bool hasKeyShare;
    private bool flagged;

    public abstract jjhbb byadl(mepqk<byte> p0, cglzb p1, slhje p2);

    protected jjhbb(mepqk<byte> share)
    {
        keyShare = share;
        // Agreement keys start as an empty holder from euumt.gkohy. kemKeys keeps its default
        // value until a caller assigns xbutl.
        agreementKeys = euumt.gkohy<nclcf>();
        inUse = false;
        // hasKeyShare is true only when the share has at least one element, and derived classes
        // can change it later through pqivr.
        hasKeyShare = share.nmlyf > 0;
        flagged = false;
        disposed = false;
    }

    public bool sxnvs
    {
        get
        {
            return inUse;
        }
        set
        {
            inUse = value;
        }
    }

    public mepqk<byte> hgkee => keyShare;

    public uhxue<nclcf> dtyes
    {
        get
        {
            return agreementKeys;
        }
        protected set
        {
            agreementKeys = value;
        }
    }

    public uhxue<axpnl> xbutl
    {
        get
        {
            return kemKeys;
        }
        set
        {
            kemKeys = value;
        }
    }

    public bool pqivr
    {
        get
        {
            return hasKeyShare;
        }
        protected set
        {
            hasKeyShare = value;
        }
    }

    public bool ywtpy
    {
        get
        {
            return flagged;
        }
        set
        {
            flagged = value;
        }
    }

    public virtual void tylzg()
    {
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        rzipe(true);
        disposed = true;
    }

    public virtual mepqk<byte> vdoik(jjhbb serverPrivatePublicKeyPair, cglzb namedGroup)
    {
        if (serverPrivatePublicKeyPair == null)
        {
            throw new ArgumentNullException("serverPrivatePublicKeyPair");
        }

        return serverPrivatePublicKeyPair.hgkee;
    }

    protected virtual void rzipe(bool disposing)
    {
        if (disposing)
        {
            // ymqrf marks an empty holder. Only filled holders are unwrapped with woppo and
            // disposed, so keys that were never assigned are skipped.
            if (!dtyes.ymqrf)
            {
                dtyes.woppo().Dispose();
            }
            if (!xbutl.ymqrf)
            {
                xbutl.woppo().Dispose();
            }
        }
    }

    [Conditional("DEBUG")]
    protected virtual void mwnpb()
    {
        if (disposed)
        {
            gyktu.hrgrr(typeof(jjhbb));
        }
    }
}

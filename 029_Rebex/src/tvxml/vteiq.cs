/*
 * Binds a jjhbb key pair to the named group it was made for and guards access after disposal.
 * joogn derives a new pair from a peer's share in the same group. sgfmk returns what the held keys
 * compute against another instance's keys, refusing null or a different group.
 */
using System;

namespace tvxml;

internal class vteiq : IDisposable
{
    private const string NamedGroupMismatch = "The named group of the provided keys does not match the named group of this instance.";

    private readonly jjhbb keys;
    private readonly cglzb namedGroup;
    private bool disposed;

    public vteiq(jjhbb keyPair, cglzb group)
    {
        keys = keyPair;
        namedGroup = group;
        disposed = false;
    }

    public jjhbb umnbp
    {
        get
        {
            mupiy();
            return keys;
        }
    }

    public cglzb yfjjc
    {
        get
        {
            mupiy();
            return namedGroup;
        }
    }

    /// <summary>
    /// These four shortcuts read keys directly and skip the disposal check that umnbp and yfjjc
    /// perform.
    /// </summary>
    public uhxue<nclcf> dpfzw => keys.dtyes;

    public mepqk<byte> uzzyg => keys.hgkee;

    public bool onyze => keys.pqivr;

    public bool paxiw => keys.ywtpy;

    protected virtual void hcnma(bool disposing)
    {
        if (disposing)
        {
            // hcnma runs before disposed is set, so umnbp's check still passes here.
            umnbp.Dispose();
        }
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        hcnma(true);
        disposed = true;
    }

    protected virtual void mupiy()
    {
        if (disposed)
        {
            gyktu.hrgrr(typeof(vteiq));
        }
    }

    public vteiq joogn(mepqk<byte> keyShare, slhje role)
    {
        return new vteiq(keys.byadl(keyShare, namedGroup, role), yfjjc);
    }

    public mepqk<byte> sgfmk(vteiq privatePublicServerKeys)
    {
        if (privatePublicServerKeys == null)
        {
            throw new ArgumentNullException("privatePublicServerKeys");
        }
        if (namedGroup != privatePublicServerKeys.yfjjc)
        {
            throw new ArgumentException(NamedGroupMismatch, "privatePublicServerKeys");
        }

        // The other instance's umnbp throws if that instance has already been disposed.
        return keys.vdoik(privatePublicServerKeys.umnbp, namedGroup);
    }
}

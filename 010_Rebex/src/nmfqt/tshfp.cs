/*
 * Base for path-backed wrappers. It keeps the path in nbecy, gives gykwz the same value, and
 * resolves the node jndgb lazily through vaviy, caching it for later calls. The attribute and
 * existence members need the node, while the timestamp properties pass the path string to lxavx on
 * every access. Equality and hashing both use the path with case ignored.
 */
namespace nmfqt;

using System;
using System.IO;

internal abstract class tshfp
{
    protected npkwa nbecy;
    protected npkwa gykwz;
    /// <summary>
    /// Null until vaviy or the node constructor sets it; once it is set, vaviy never reloads it.
    /// </summary>
    protected wwcxe jndgb;
    
    #region Properties

    public FileAttributes pnion
    {
        get
        {
            vaviy();
            return jndgb.oiddv.xfpyy;
        }

        set
        {
            vaviy();
            jndgb = jndgb.uhwwh(new mfnfm(value));
        }
    }

    public DateTime zezsb
    {
        get => lxavx.gfati(nbecy.qsetk);
        set => lxavx.icche(nbecy.qsetk, value);
    }

    public DateTime flisi
    {
        get => lxavx.efxdo(nbecy.qsetk);
        set => lxavx.suker(nbecy.qsetk, value);
    }

    public bool mggpx
    {
        get
        {
            // Returns false instead of throwing when the node cannot be resolved; a cached node is
            // checked with vbrlv() directly.
            if (jndgb != null)
                return jndgb.vbrlv();
            
            try
            {
                vaviy();
            }
            catch (FileNotFoundException)
            {
                return false;
            }

            return jndgb.vbrlv();
        }
    }

    public string noiin => nbecy.rtunl;

    public string bsaet => nbecy.qsetk;

    public DateTime dklmj
    {
        get => lxavx.txosm(nbecy.qsetk);
        set => lxavx.rcluc(nbecy.qsetk, value);
    }

    public DateTime jyebm
    {
        get => lxavx.iinuq(nbecy.qsetk);
        set => lxavx.eccyi(nbecy.qsetk, value);
    }

    public DateTime ygqxm
    {
        get => lxavx.yzjvx(nbecy.qsetk);
        set => lxavx.vjgla(nbecy.qsetk, value);
    }

    public DateTime nsfxx
    {
        get => lxavx.vykif(nbecy.qsetk);
        set => lxavx.hwfwm(nbecy.qsetk, value);
    }

    public string skopl => nbecy.aaplo;

    #endregion
    
    protected tshfp(wwcxe node)
    {
        if (node == null)
            throw new ArgumentNullException(k.z(12417));

        jndgb = node;
        gykwz = nbecy = node.glbmr;
    }

    protected tshfp(string path)
    {
        lxavx.exabz(path);
        gykwz = nbecy = path;
    }
    
    #region Methods

    public void afaal()
    {
    }

    /// <summary>
    /// Two wrappers are equal when their bsaet paths match with case ignored, for example
    /// "C:\A.txt" and "c:\a.txt". GetHashCode uses the same comparer, so equal objects hash alike.
    /// </summary>
    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is tshfp other && gdvyx(other));

    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(bsaet);

    public override string ToString() => nbecy.qsetk;
    
    protected bool gdvyx(tshfp p0) => p0.bsaet.Equals(bsaet, StringComparison.OrdinalIgnoreCase);

    protected void vaviy()
    {
        if (jndgb != null)
            return;
        
        try
        {
            // Any exception from qtixz is replaced by FileNotFoundException carrying the path.
            // jndgb then stays null, so the next call tries again.
            jndgb = lzihy.qtixz(nbecy);
        }
        catch (Exception)
        {
            throw new FileNotFoundException(nbecy.qsetk);
        }
    }

    #endregion
}

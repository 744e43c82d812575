/*
 * Abstract byte-stream base that stores the dvhnl access flags given to its constructor and checks
 * them on request: ejxyt and ucwvh throw uwwnd unless the tplnm or the ysmes bit, respectively, is
 * set, and derived classes supply the abstract members.
 */
namespace przdo
{
internal abstract class kqovd : irckp, tkjde
{
    private dvhnl access;
    public abstract int dksmi(byte[] buffer, int offset, int count);
    public abstract void dsgji(byte[] buffer, int offset, int count);
    public abstract long rovai(olwvu origin, long offset);
    public abstract void ympmg(dapcs value);
    public abstract void qapcf(bool flag);
    public abstract void fazzq();
    protected kqovd(dvhnl mode)
    {
        access = mode;
    }

    public void ejxyt()
    {
        ksoyw(access);
    }

    public void ucwvh()
    {
        qfwhk(access);
    }

    public static void ksoyw(dvhnl mode)
    {
        if ((mode & dvhnl.tplnm) == 0)
        {
            throw new uwwnd(faivo.bvhgl, bg.ck(40545));
        }
    }

    public static void qfwhk(dvhnl mode)
    {
        if ((mode & dvhnl.ysmes) == 0)
        {
            throw new uwwnd(faivo.xyqli, bg.ck(40476));
        }
    }

    /// <summary>
    /// True whenever the ysmes bit is set, with or without tplnm; it is the same test that ucwvh
    /// turns into an exception.
    /// </summary>
    public bool hlqqe
    {
        get
        {
            return (access & dvhnl.ysmes) != 0;
        }
    }

    public void bpeyk()
    {
        qapcf(true);
    }
}
}

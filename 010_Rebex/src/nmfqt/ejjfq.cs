/*
 * Wraps a single file path on top of tshfp. The attribute-style properties first resolve and cache
 * the node through vaviy. Every stream, copy, move and delete operation passes the path string
 * nbecy.qsetk straight to gzsus. The copy and replace methods return a fresh ejjfq for the
 * destination path, and that node is resolved only when it is first needed.
 */
using System.IO;

namespace nmfqt;

internal sealed class ejjfq :
    tshfp
{
    internal ejjfq(nnmqr file)
        : base(file)
    {
    }

    public ejjfq(string path)
        : base(path)
    {
    }

    public kynqv gjfuw => new(zghhr);

    public string zghhr => nbecy.pabog.qsetk;

    public bool omxax
    {
        get
        {
            vaviy();
            return jndgb.oiddv.dkxhb;
        }
        set
        {
            vaviy();
            // Setting true ORs in the ReadOnly bit and false masks it out, so the other flags stay
            // as they were; for example, Hidden|ReadOnly set to false gives Hidden. uhwwh returns
            // a node that replaces the cached one.
            jndgb = value
                ? jndgb.uhwwh(new mfnfm(jndgb.oiddv.xfpyy | FileAttributes.ReadOnly))
                : jndgb.uhwwh(new mfnfm(jndgb.oiddv.xfpyy & ~FileAttributes.ReadOnly));
        }
    }

    public long ohjnc
    {
        get
        {
            // vaviy throws FileNotFoundException when the path cannot be resolved, so the size is
            // never read from a null node.
            vaviy();
            return jndgb.llsjn;
        }
    }

    /// <summary>
    /// None of the gzsus calls below read or update the cached node jndgb.
    /// </summary>
    public StreamWriter ufehw()
        => gzsus.jnqtr(nbecy.qsetk);

    public ejjfq anxqn(string destinationPath, bool overwrite)
    {
        gzsus.eypxw(nbecy.qsetk, destinationPath, overwrite);
        return new ejjfq(destinationPath);
    }

    public ejjfq mcuqq(string destinationPath) => anxqn(destinationPath, false);

    public Stream voivd()
        => gzsus.qkefe(nbecy.qsetk);

    public StreamWriter kfcdy()
        => gzsus.eixoc(nbecy.qsetk);

    public void ijtje()
        => gzsus.rnvew(nbecy.qsetk);

    public void dszol()
        => gzsus.fetjo(nbecy.qsetk);

    public void bfyxw()
        => gzsus.hrzgt(nbecy.qsetk);

    public void mjruf(string destinationPath)
        => gzsus.qwmtu(nbecy.qsetk, destinationPath);

    public Stream mrhjb(FileMode mode)
        => gzsus.rugjn(nbecy.qsetk, mode);

    public Stream zzoks(FileMode mode, FileAccess access)
        => gzsus.dsfkk(nbecy.qsetk, mode, access);

    public Stream ocaio(FileMode mode, FileAccess access, FileShare share)
        => gzsus.ghsfs(nbecy.qsetk, mode, access, share);

    public Stream runlj()
        => gzsus.mjruh(nbecy.qsetk);

    public StreamReader ucgep()
        => gzsus.cdlxn(nbecy.qsetk);

    public Stream qqlyr()
        => gzsus.grcrf(nbecy.qsetk);

    public ejjfq aoiym(string destinationPath, string backupPath)
    {
        gzsus.oidif(nbecy.qsetk, destinationPath, backupPath);
        return new ejjfq(destinationPath);
    }

    public ejjfq qbjif(string destinationPath, string backupPath, bool ignoreMetadataErrors)
    {
        gzsus.bsydf(nbecy.qsetk, destinationPath, backupPath, ignoreMetadataErrors);
        return new ejjfq(destinationPath);
    }
}

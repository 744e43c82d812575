/*
 * Declares operations keyed by path strings: some take one path and return nothing, two take
 * source and target paths, and others return yybfm, rgrda, qvrgo or lmusv.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

internal interface zdmmf
{
    yybfm uopub(string path, string name);

    rgrda madte(string path, ruxvb options, cgesk settings);

    void fjmfm(string path);

    void xthqq(string path);

    void qtgei(string path);

    qvrgo uoudp(string path);

    /// <summary>
    /// Takes a qvrgo, the same type that uoudp returns for a path.
    /// </summary>
    void mtoqu(string path, qvrgo info);

    void qfbfd(string sourcePath, string targetPath);

    void qstwx(string sourcePath, string targetPath);

    lmusv xtjln();
}

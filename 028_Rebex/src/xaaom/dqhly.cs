/*
 * A file system that supports only reading the info of the root. luygm on "/" returns a directory
 * entry named ".". Every other member, including luygm on any other path, throws a
 * FilesystemException with status FeatureNotSupported. kkkhw reports '/' in all three separator
 * slots and an empty invalid-character set.
 */
using System;
using System.IO;
using Rebex.IO;

namespace xaaom;

class dqhly : dmdwm, xwcpb
{
    /// <summary>
    /// This returns the exception instead of throwing it, so each member can write "throw
    /// NotSupported()" and the compiler sees the throw.
    /// </summary>
    private static Exception NotSupported()
    {
        return new FilesystemException(FilesystemExceptionStatus.FeatureNotSupported);
    }

    iulev xwcpb.jchyh(string path, string pattern)
    {
        throw NotSupported();
    }

    utqvl xwcpb.xiywg(string path, ixgva mode, uqopn access)
    {
        throw NotSupported();
    }

    fccng dmdwm.bdkfm(string path, ixgva mode, uqopn access)
    {
        throw NotSupported();
    }

    void xwcpb.bqnns(string path)
    {
        throw NotSupported();
    }

    void xwcpb.qtgvr(string path)
    {
        throw NotSupported();
    }

    void xwcpb.bsxyr(string path)
    {
        throw NotSupported();
    }

    omftc xwcpb.luygm(string path)
    {
        if (path == "/")
        {
            return new omftc(ItemType.Directory, null, ".", null, null, null, null);
        }
        throw NotSupported();
    }

    void xwcpb.muysv(string path, omftc info)
    {
        throw NotSupported();
    }

    void xwcpb.xdauc(string sourcePath, string targetPath)
    {
        throw NotSupported();
    }

    void xwcpb.exvri(string sourcePath, string targetPath)
    {
        throw NotSupported();
    }

    public rqhth kkkhw()
    {
        // Only '/' is used as a separator, and no character is listed as invalid.
        return new rqhth('/', '/', '/', true, false, new char[0], false);
    }
}

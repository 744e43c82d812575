/*
 * Exposes a subtree of another xwcpb file system as a rooted virtual file system. Each member maps
 * its '/'-based virtual path onto the inner system by normalizing it and prefixing the UNC server
 * part and basePath, then delegates. The constructor must read the inner path info first, because
 * both the virtual path info and the normalized basePath are derived from it. Unmappable paths
 * make luygm return null but make every other member throw PathInvalid; copy and rename of the
 * root are refused. fgjdk hands the same prefix and base to adxta.
 */
using System;
using Rebex.IO;

namespace xaaom;

class lbrzp : qlwgu
{
    private readonly string uncPrefix;
    private readonly string basePath;
    private readonly xwcpb inner;
    private readonly rqhth innerPathInfo;
    private readonly rqhth virtualPathInfo;

    public lbrzp(string basePath, xwcpb inner)
    {
        this.inner = inner;
        this.innerPathInfo = inner.kkkhw();
        this.virtualPathInfo = lbrzp.CreateVirtualPathInfo(this.innerPathInfo);
        // A UNC base is split at the first backslash after the leading pair. For example,
        // \\server\share\dir gives uncPrefix \\server and basePath \share\dir, so the server part
        // stays out of the later normalization.
        if (basePath.StartsWith("\\\\", StringComparison.Ordinal))
        {
            int num = basePath.IndexOf('\\', 2);
            // A value with no backslash after the server name, such as \\server, has no share part
            // and is rejected.
            if (num < 0)
            {
                throw new ArgumentException("Invalid UNC path.", "basePath");
            }
            this.uncPrefix = basePath.Substring(0, num);
            basePath = basePath.Substring(num);
            if (this.uncPrefix == string.Empty || this.uncPrefix == "?" || basePath == string.Empty)
            {
                throw new ArgumentException("Invalid UNC path.", "basePath");
            }
        }
        else
        {
            this.uncPrefix = string.Empty;
        }
        // Trailing xhkzn characters are trimmed so that basePath never ends with one. MapPath
        // appends the converted virtual path directly after it.
        this.basePath = this.innerPathInfo.ldgxi(basePath).TrimEnd(this.innerPathInfo.xhkzn);
    }

    /// <summary>
    /// Normalizes the path with virtualPathInfo.vbxxp against an empty base and requires the result
    /// to start with '/'. It then returns uncPrefix, then basePath, then the path converted by
    /// innerPathInfo.ldgxi. For an invalid path it throws PathInvalid or returns null, depending on
    /// throwOnInvalid.
    /// </summary>
    private string MapPath(string path, bool throwOnInvalid)
    {
        path = this.virtualPathInfo.vbxxp(path, "");
        if (path.Length == 0 || path[0] != '/')
        {
            if (throwOnInvalid)
            {
                throw new FilesystemException(FilesystemExceptionStatus.PathInvalid);
            }
            return null;
        }
        else
        {
            // The root maps to basePath itself. A bare drive such as "C:", or an empty base, gets
            // a trailing "/" so it names a root: "C:" becomes "C:/" rather than a drive-relative
            // path.
            if (path == "/")
            {
                path = this.basePath;
                if ((path.Length == 2 && path[1] == ':') || path.Length == 0)
                {
                    path += "/";
                }
            }
            else
            {
                path = this.innerPathInfo.ldgxi(path);
                path = this.basePath + path;
            }
            return this.uncPrefix + path;
        }
    }

    public override omftc luygm(string path)
    {
        // The non-throwing mapping is used so an unmappable path reads as missing (null) rather
        // than raising an error.
        string text = this.MapPath(path, false);
        if (text == null)
        {
            return null;
        }
        omftc info = this.inner.luygm(text);
        // For the root, the entry is renamed "." so listings do not expose the real name of the
        // base directory.
        if (info != null && path == "/")
        {
            info.jgykk = ".";
        }
        return info;
    }

    public override iulev jchyh(string path, string pattern)
    {
        path = this.MapPath(path, true);
        return this.inner.jchyh(path, pattern);
    }

    public override utqvl xiywg(string path, ixgva mode, uqopn access)
    {
        path = this.MapPath(path, true);
        return this.inner.xiywg(path, mode, access);
    }

    public override void bqnns(string path)
    {
        path = this.MapPath(path, true);
        this.inner.bqnns(path);
    }

    public override void qtgvr(string path)
    {
        path = this.MapPath(path, true);
        this.inner.qtgvr(path);
    }

    public override void bsxyr(string path)
    {
        path = this.MapPath(path, true);
        this.inner.bsxyr(path);
    }

    public override void muysv(string path, omftc info)
    {
        path = this.MapPath(path, true);
        this.inner.muysv(path, info);
    }

    public override void xdauc(string sourcePath, string targetPath)
    {
        // The root is refused up front because it maps onto basePath itself.
        if (sourcePath == "/")
        {
            throw new FilesystemException(FilesystemExceptionStatus.FeatureNotSupported, "Cannot copy root directory.");
        }
        sourcePath = this.MapPath(sourcePath, true);
        targetPath = this.MapPath(targetPath, true);
        this.inner.xdauc(sourcePath, targetPath);
    }

    public override void exvri(string sourcePath, string targetPath)
    {
        // The root is refused for the same reason as in copy.
        if (sourcePath == "/")
        {
            throw new FilesystemException(FilesystemExceptionStatus.FeatureNotSupported, "Cannot rename root directory.");
        }
        sourcePath = this.MapPath(sourcePath, true);
        targetPath = this.MapPath(targetPath, true);
        this.inner.exvri(sourcePath, targetPath);
    }

    public override rqhth kkkhw()
    {
        return this.virtualPathInfo;
    }

    /// <summary>
    /// Returns the inner file system's path info, whereas kkkhw returns the derived virtual one.
    /// </summary>
    public rqhth zwljm()
    {
        return this.innerPathInfo;
    }

    /// <summary>
    /// Derives the path info for virtual paths. '/' fills the first and third slots. The second
    /// slot is backslash when the inner system uses backslash in either separator slot, and '/'
    /// otherwise. The invalid set starts from the inner set.
    /// </summary>
    private static rqhth CreateVirtualPathInfo(rqhth innerInfo)
    {
        char c = '\\';
        char c2 = '/';
        char c3 = (innerInfo.ebjqn == c || innerInfo.xhkzn == c) ? c : c2;

        char[] array = innerInfo.gyywi();
        bool flag = Array.IndexOf(array, c) < 0;
        bool flag2 = innerInfo.tjwez;
        // The last flag stays set only when the inner tjwez is set, backslash is not a separator,
        // and the inner invalid set lacks backslash. Example: an inner '/'-only system with tjwez
        // true and no invalid backslash keeps the flag true, so backslash stays allowed. With
        // tjwez false, backslash is added to the invalid set at the end.
        if (flag2)
        {
            if (c3 == c)
            {
                flag2 = false;
            }
            else
            {
                flag2 = flag;
            }
        }
        // Collects the invalid characters. '|', ':' and control characters 0-31 are each added
        // only when txzzk reports them absent from what is already collected.
        rwnjd<char, rmdis<char>> invalidChars = swoyx.bhoyu<char>(8);

        invalidChars.aqvns(array.AsSpan<char>());

        if (!invalidChars.txzzk('|'))
        {
            invalidChars.jbbuy('|');
        }
        for (int i = 0; i < 32; i++)
        {
            char item = (char)i;

            if (!invalidChars.txzzk(item))
            {
                invalidChars.jbbuy(item);
            }
        }
        if (!invalidChars.txzzk(':'))
        {
            invalidChars.jbbuy(':');
        }
        if (!flag2 && c3 != c)
        {
            invalidChars.jbbuy(c);
        }

        return new rqhth(c2, c3, c2, innerInfo.xweuk, innerInfo.usjxf, invalidChars.tkcpg(), flag2);
    }

    /// <summary>
    /// Gives adxta the same UNC prefix, trimmed base path and inner path info that MapPath uses, so
    /// adxta can build the physical path from them.
    /// </summary>
    public adxta fgjdk(string path)
    {
        return new adxta(path, this.uncPrefix, this.basePath, this.innerPathInfo);
    }
}

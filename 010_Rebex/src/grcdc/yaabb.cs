/*
 * Abstract base that implements the kkazu object hooks by splitting each gtlxb on emppi: false is
 * handled as a wqafs, true as a vvjnr, and each branch calls a typed member that subclasses supply
 * or that is defined here. Name lookups, child listings and existence checks all go through isFile
 * and isLink on paths relative to the parent.
 */
namespace grcdc;

using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal abstract class yaabb : kkazu
{
    protected abstract mcied getObjectExportType(wqafs value);

    protected abstract mcied getObjectExportType(vvjnr value);

    protected abstract wqafs getChildLink(string fileName, wqafs parent);

    protected abstract IEnumerable<wqafs> getLinks(wqafs parent);

    protected abstract IEnumerable<vvjnr> getFiles(wqafs parent);

    protected abstract bool isLink(macns relativePath);

    protected abstract bool isFile(macns relativePath);

    protected abstract long getFileSize(vvjnr value);

    protected abstract crhyx getSecurityDescriptorFromFile(vvjnr value, itrlf sections);

    protected abstract gtlxb getChildObject(string name, wqafs parent);

    protected yaabb()
    {
    }

    protected yaabb(qpuig options) : base(options)
    {
    }

    /// <summary>
    /// Every cast here relies on emppi matching the runtime type; a mismatch makes the cast throw
    /// InvalidCastException.
    /// </summary>
    protected override jpzxs oinfn(gtlxb obj)
    {
        if (!obj.emppi)
        {
            return getEaBuffer((wqafs) obj);
        }

        return getEaBuffer((vvjnr) obj);
    }

    protected jpzxs getEaBuffer(wqafs value)
    {
        return value.ctbwf;
    }

    protected jpzxs getEaBuffer(vvjnr value)
    {
        return value.ctbwf;
    }

    protected override mcied ostro(gtlxb obj)
    {
        if (!obj.emppi)
        {
            return getObjectExportType((wqafs) obj);
        }

        return getObjectExportType((vvjnr) obj);
    }

    protected override gtlxb epahk(string fileName, wqafs parent)
    {
        // Names are resolved relative to parent.lmvmi; a name that passes both checks is returned
        // as a file, and one that passes neither yields null.
        macns relativePath = parent.lmvmi.zvmrk(fileName);

        // file
        if (isFile(relativePath))
        {
            return getChildObject(fileName, parent);
        }

        // link
        if (isLink(relativePath))
        {
            return getChildLink(fileName, parent);
        }

        // not existing
        return null;
    }

    /// <summary>
    /// Union drops duplicates by default equality and defers enumeration, though getFiles and
    /// getLinks are called when the query is built; with neither flag the result is empty.
    /// </summary>
    protected override IEnumerable<gtlxb> rqrgv(wqafs parent, zxeln flags)
    {
        IEnumerable<gtlxb> files = Enumerable.Empty<gtlxb>();

        if (includeFiles(flags))
        {
            files = files.Union(getFiles(parent).Cast<gtlxb>());
        }

        if (includeLinks(flags))
        {
            files = files.Union(getLinks(parent));
        }

        return files;
    }

    protected override bool rhheu(macns name, zxeln flags)
    {
        // With neither flag set the result stays false.
        bool exists = false;

        // Here the files flag drives isFile and the links flag drives isLink, as in
        // rqrgv; the link check runs only when the first check is false.
        if (includeFiles(flags))
        {
            exists = isFile(name);
        }

        if (!exists && includeLinks(flags))
        {
            exists = isLink(name);
        }

        return exists;
    }

    /// <summary>
    /// A flag counts only when all of its bits are present in flags.
    /// </summary>
    protected static bool includeLinks(zxeln flags) => (flags & zxeln.includeLinks) == zxeln.includeLinks;

    protected static bool includeFiles(zxeln flags) => (flags & zxeln.includeFiles) == zxeln.includeFiles;

    protected override long arvpo(gtlxb value)
    {
        if (!value.emppi)
        {
            return getObjectSize((wqafs) value);
        }

        return getFileSize((vvjnr) value);
    }

    /// <summary>
    /// Links report size 0 unless a subclass overrides this.
    /// </summary>
    protected virtual long getObjectSize(wqafs value)
    {
        return 0;
    }

    protected override crhyx yzlla(gtlxb obj, itrlf sections)
    {
        if (!obj.emppi)
        {
            return getSecurityDescriptorFromLink((wqafs) obj, sections);
        }

        return getSecurityDescriptorFromFile((vvjnr) obj, sections);
    }

    protected crhyx getSecurityDescriptorFromLink(wqafs value, itrlf sections)
    {
        // Every link gets crhyx.hziwd(); value and sections do not change the result.
        return crhyx.hziwd();
    }
}

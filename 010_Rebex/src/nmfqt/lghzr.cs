/*
 * Static directory helpers that work through the shared fileSystem instance: paths are validated
 * with lxavx.exabz, looked up with cotvk and qunen, and mapped to System.IO exception types when
 * the lookup fails or finds the wrong kind of node. The enumeration methods differ only in the
 * selector they pass to EnumerateEntries. EnumerateEntries filters names by the search pattern and
 * yields each entry's glbmr.qsetk. The recursive forms feed the selector back into itself through
 * the child directories from dnoho.
 */
using System.Collections.Generic;
using System.Linq;

// ReSharper disable AssignNullToNotNullAttribute

namespace nmfqt;

using System;
using System.IO;

internal static class lghzr
{
    /// <summary>
    /// Set once in the static constructor and shared by every method; all lookups, creations and
    /// moves go through it.
    /// </summary>
    private static readonly qjaus fileSystem;
    
    static lghzr()
    {
        fileSystem = omkdx.neqar;
    }

    public static kynqv cocpr(string path)
    {
        lxavx.exabz(path);

        // Quick check for existing entry
        if (fileSystem.cotvk(path))
        {
            // An existing directory is returned as it is; an existing entry of any other type
            // raises IOException and is not replaced.
            return fileSystem.qunen(path) is not ytaoi directory
                ? throw new IOException()
                : new kynqv(directory);
        }

        // Attempt to create directory
        return new kynqv(CreateDirectoryChain(path));
    }

    /// <summary>
    /// umowl always requires the directory to be empty; yvoyi requires this only when recursive is
    /// false.
    /// </summary>
    public static void umowl(string path) => Delete(path, true);

    public static void yvoyi(string path, bool recursive) => Delete(path, !recursive);

    public static IEnumerable<string> neabg(string path) => cptyv(path, k.z(13639));

    public static IEnumerable<string> cptyv(string path, string searchPattern)
        => EnumerateEntries(path, searchPattern, directory => directory.dnoho().Cast<wwcxe>());

    public static IEnumerable<string> wlbxg(string path, string searchPattern, SearchOption searchOption)
    {
        if (searchOption == SearchOption.TopDirectoryOnly)
            return cptyv(path, searchPattern);

        // The selector is assigned after it is declared so that the lambda can call itself. Each
        // level yields the directory's own entries and then, depth first, those of every child
        // directory from dnoho.
        Func<ytaoi, IEnumerable<wwcxe>> selector = null;
        selector = directory => directory.dnoho().Cast<wwcxe>()
            .Concat(directory.dnoho().SelectMany(subdirectory => selector(subdirectory)));
        return EnumerateEntries(path, searchPattern, selector);
    }

    public static IEnumerable<string> qttgc(string path) => ohnhf(path, k.z(13639));

    public static IEnumerable<string> ohnhf(string path, string searchPattern)
        => EnumerateEntries(path, searchPattern, directory => directory.sfdxp().Cast<wwcxe>());

    public static IEnumerable<string> qbsdm(string path, string searchPattern, SearchOption searchOption)
    {
        if (searchOption == SearchOption.TopDirectoryOnly)
            return ohnhf(path, searchPattern);

        Func<ytaoi, IEnumerable<wwcxe>> selector = null;
        selector = directory => directory.sfdxp().Cast<wwcxe>()
            .Concat(directory.dnoho().SelectMany(subdirectory => selector(subdirectory)));
        return EnumerateEntries(path, searchPattern, selector);
    }

    public static IEnumerable<string> ezdyp(string path) => lqynq(path, k.z(13639));

    public static IEnumerable<string> lqynq(string path, string searchPattern)
        => EnumerateEntries(path, searchPattern, directory => directory.vkdvm().Where(entry => !entry.foqzj));

    public static IEnumerable<string> nvdtv(string path, string searchPattern, SearchOption searchOption)
    {
        if (searchOption == SearchOption.TopDirectoryOnly)
            return lqynq(path, searchPattern);

        Func<ytaoi, IEnumerable<wwcxe>> selector = null;
        selector = directory => directory.vkdvm().Where(entry => !entry.foqzj)
            .Concat(directory.dnoho().SelectMany(subdirectory => selector(subdirectory)));
        return EnumerateEntries(path, searchPattern, selector);
    }

    public static bool jlrqu(string path)
    {
        wwcxe entry;
        // Any exception from the lookup, not only a missing entry, is reported as false. Otherwise
        // the entry's rrqho flag decides, and Delete requires that same flag.
        try
        {
            entry = fileSystem.qunen(path);
        }
        catch (Exception)
        {
            return false;
        }

        return entry.rrqho;
    }

    public static DateTime gqtvp(string path) => lxavx.gfati(path);

    public static DateTime bxqmr(string path) => lxavx.efxdo(path);

    public static DateTime xhdhv(string path) => lxavx.txosm(path);

    public static DateTime zvgqp(string path) => lxavx.iinuq(path);

    public static DateTime tdtmw(string path) => lxavx.yzjvx(path);

    public static DateTime fjbih(string path) => lxavx.vykif(path);

    public static void criej(string path, DateTime value) => lxavx.icche(path, value);

    public static void uwcxo(string path, DateTime value) => lxavx.suker(path, value);

    public static void pfrcx(string path, DateTime value) => lxavx.rcluc(path, value);

    public static void bijvu(string path, DateTime value) => lxavx.eccyi(path, value);

    public static void jurfa(string path, DateTime value) => lxavx.vjgla(path, value);

    public static void dxhyk(string path, DateTime value) => lxavx.hwfwm(path, value);

    public static string svheo()
    {
        throw new NotSupportedException();
    }

    public static string[] fzyya(string path) => neabg(path).ToArray();

    public static string[] dsica(string path, string searchPattern) => cptyv(path, searchPattern).ToArray();

    public static string[] olrov(string path, string searchPattern, SearchOption searchOption) => wlbxg(path, searchPattern, searchOption).ToArray();

    public static string wagnx(string path)
    {
        lxavx.exabz(path);
        return cwwmu.drgab(path) + cwwmu.zoxrx;
    }

    public static string[] izceg(string path) => qttgc(path).ToArray();

    public static string[] xpenw(string path, string searchPattern) => ohnhf(path, searchPattern).ToArray();

    public static string[] txmnr(string path, string searchPattern, SearchOption searchOption) => qbsdm(path, searchPattern, searchOption).ToArray();

    public static string[] cjkur(string path) => ezdyp(path).ToArray();

    public static string[] rmpfl(string path, string searchPattern) => lqynq(path, searchPattern).ToArray();

    public static string[] rfsdn(string path, string searchPattern, SearchOption searchOption) => nvdtv(path, searchPattern, searchOption).ToArray();

    public static string[] rpugg() => lzihy.pqcwm().Select(drive => drive + cwwmu.zoxrx).ToArray();

    public static kynqv gwusc(string path)
    {
        lxavx.exabz(path);

        try
        {
            // A parent that is not a ytaoi yields null instead of an exception; a gyddo from the
            // lookup becomes DirectoryNotFoundException.
            return fileSystem.qunen(path).kbdex is not ytaoi parent
                ? null
                : new kynqv(parent);
        }
        catch (gyddo)
        {
            throw new DirectoryNotFoundException(path);
        }
    }

    public static void nougg(string sourcePath, string destinationPath)
    {
        lxavx.exabz(sourcePath);
        lxavx.exabz(destinationPath);

        // The checks run in this order, so a move onto itself fails with IOException even when the
        // source does not exist. The comparison ignores case, so moving "A" to "a" is rejected
        // too.
        if (sourcePath.Equals(destinationPath, StringComparison.OrdinalIgnoreCase))
            throw new IOException();

        if (fileSystem.cotvk(destinationPath))
            throw new IOException();

        if (!fileSystem.cotvk(sourcePath))
            throw new DirectoryNotFoundException();
        
        string destinationParent = cwwmu.wiqrp(destinationPath);
        if (!fileSystem.cotvk(destinationParent))
            throw new DirectoryNotFoundException();

        try
        {
            wwcxe source = fileSystem.qunen(sourcePath);
            // mfjez reattaches the source under the destination parent node and returns the moved
            // node. That node is renamed only when the leaf name of destinationPath differs from
            // the old name, ignoring case.
            wwcxe moved = source.mfjez(fileSystem.qunen(destinationParent));

            string newName = cwwmu.wovra(destinationPath);
            if (!source.ggcis.Equals(newName, StringComparison.OrdinalIgnoreCase))
                moved.qwdyl(newName);
        }
        catch (ooonz)
        {
            throw new IOException();
        }
    }

    public static void rzdws(string path)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Starts at the root node for the drgab part of the path and walks each segment that rbund
    /// yields after the first. A child directory whose name matches the segment, ignoring case, is
    /// reused; otherwise cytar creates one. Nodes for which vbrlv() is false get drnbc(). A node
    /// for the leaf name wovra(path) is then created under the last one and drnbc() is called on
    /// it.
    /// </summary>
    private static ytaoi CreateDirectoryChain(string path)
    {
        ytaoi root = lzihy.raftr(cwwmu.drgab(path)).gspgy();

        string name = cwwmu.wovra(path);
        ytaoi current = root;

        foreach (string segment in cwwmu.rbund(path).Skip(1))
        {
            ytaoi child = current.dnoho().FirstOrDefault(directory => directory.ggcis.Equals(segment, StringComparison.OrdinalIgnoreCase));
            current = child ?? fileSystem.cytar(segment, current, new mzemo());
            if (current.vbrlv())
                continue;

            current.drnbc();
        }

        ytaoi created = fileSystem.cytar(name, current, new mzemo());
        created.drnbc();

        return created;
    }

    /// <summary>
    /// Because this method is an iterator, none of its body runs until enumeration starts. The
    /// validation and the DirectoryNotFoundException for a missing path therefore surface at that
    /// point, and the ToArray wrappers trigger them immediately.
    /// </summary>
    private static IEnumerable<string> EnumerateEntries(string path, string searchPattern, Func<ytaoi, IEnumerable<wwcxe>> selector)
    {
        lxavx.exabz(path);
        if (!fileSystem.cotvk(path))
            throw new DirectoryNotFoundException(path);

        ytaoi directory = GetDirectory(path);

        IEnumerable<wwcxe> entries;
        // When the pattern equals k.z(13639), ignoring case, the selector output is used
        // unfiltered. Otherwise cwwmu.gatxs picks the matching names and the selector runs a
        // second time to keep the entries whose name is among them, so entries that share a name
        // are kept or dropped together.
        if (IsMatchAllPattern(searchPattern))
        {
            entries = selector(directory);
        }
        else
        {
            IEnumerable<string> matchingNames = cwwmu.gatxs(selector(directory).Select(entry => entry.ggcis), searchPattern);
            entries = selector(directory).Where(entry => matchingNames.Contains(entry.ggcis));
        }
        
        foreach (wwcxe entry in entries)
            yield return entry.glbmr.qsetk;
    }

    private static bool IsMatchAllPattern(string searchPattern) => k.z(13639).Equals(searchPattern, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A node that is not a directory raises IOException, and a gyddo lookup failure raises
    /// DirectoryNotFoundException.
    /// </summary>
    private static ytaoi GetDirectory(string path)
    {
        try
        {
            return fileSystem.qunen(path) is not ytaoi directory
                ? throw new IOException()
                : directory;
        }
        catch (gyddo)
        {
            throw new DirectoryNotFoundException(path);
        }
    }

    private static void Delete(string path, bool requireEmpty)
    {
        lxavx.exabz(path);
        
        if (!fileSystem.cotvk(path))
            throw new DirectoryNotFoundException(path);

        wwcxe entry = fileSystem.qunen(path);
        // The entry must satisfy rrqho. With requireEmpty set, any child from vkdvm also blocks
        // deletion with IOException before iajlj runs.
        if (!entry.rrqho || (requireEmpty && entry.vkdvm().Any()))
            throw new IOException();

        entry.iajlj();
    }
}

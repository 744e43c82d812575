/*
 * Path and listing helpers. dqkvp turns Windows drive paths such as C:\dir into a '/c/...' virtual
 * form, and otherwise checks the path for invalid characters. crdoq formats one item as an ls -l
 * style line (type and permission bits, link count, two name columns, size, time, name) or just
 * the name. Names are written as they are when kfbce accepts them, and through nywgh otherwise.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex.IO;

namespace xaaom;

static class zlphc
{
    /// <summary>
    /// When conversion is on, a drive path is tried first, then the part from the letter before an
    /// embedded ":\" in a '/'-rooted path. For example, "/dir/C:\x" is converted from "C:\x". A
    /// converted result skips the invalid-character check; otherwise a true result from
    /// pathInfo.hijpt throws InvalidCharacters.
    /// </summary>
    public static string dqkvp(string path, rqhth pathInfo, bool convertDrivePaths)
    {
        if (convertDrivePaths)
        {
            string text = zlphc.ConvertDrivePath(path, pathInfo);
            if (text == null && path.Length > 0 && path[0] == '/')
            {
                int num = path.IndexOf(":\\", StringComparison.Ordinal);
                if (num > 0)
                {
                    text = zlphc.ConvertDrivePath(path.Substring(num - 1), pathInfo);
                }
            }
            if (text != null)
            {
                return text;
            }
        }
        if (pathInfo.hijpt(path))
        {
            throw new FilesystemException(FilesystemExceptionStatus.InvalidCharacters);
        }
        return path;
    }

    /// <summary>
    /// Accepts "X:" or "X:" plus a separator and more, with or without one leading '/' or '\'. It
    /// returns null when the colon is not in place, so the caller falls back. It throws
    /// InvalidCharacters when the drive is not an ASCII letter (for example "1:x") or the colon is
    /// followed by a non-separator (for example "C:x").
    /// </summary>
    private static string ConvertDrivePath(string path, rqhth pathInfo)
    {
        if (path.Length < 2)
        {
            return null;
        }
        int num;
        if (zlphc.IsSeparator(path[0]))
        {
            if (path.Length < 3 || path[2] != ':')
            {
                return null;
            }
            num = 1;
        }
        else
        {
            if (path[1] != ':')
            {
                return null;
            }
            num = 0;
        }
        char c = path[num];
        if (c >= 'A' && c <= 'Z')
        {
            // An upper-case letter is folded to lower case; for example, 'C' (67) becomes 'c'
            // (99).
            c = (char)((int)c + 97 - 65);
        }
        else if (c < 'a' || c > 'z')
        {
            throw new FilesystemException(FilesystemExceptionStatus.InvalidCharacters);
        }
        num += 2;
        string text;
        text = "/" + c;
        if (path.Length > num)
        {
            if (!zlphc.IsSeparator(path[num]))
            {
                throw new FilesystemException(FilesystemExceptionStatus.InvalidCharacters);
            }
            num++;
            // Backslashes become '/' and the rest is combined by pathInfo.vbxxp with "/". So
            // "C:\data" becomes "/c" followed by what vbxxp returns for "/" and "data".
            path = path.Substring(num).Replace("\\", "/");
            path = pathInfo.vbxxp("/", path);
            text += path;
        }
        else
        {
            // A bare drive such as "C:" or "/C:" maps to "/c/".
            text += "/";
        }
        return text;
    }

    private static bool IsSeparator(char c)
    {
        return c == '/' || c == '\\';
    }

    /// <summary>
    /// Returns the crdoq output for one item as a new string.
    /// </summary>
    public static string dtlit(omftc item, DateTime now, bool adjustDaylightSaving, xdrhy listingOptions, int detailLevel)
    {
        StringBuilder stringBuilder = new StringBuilder();
        zlphc.crdoq(stringBuilder, item, now, adjustDaylightSaving, listingOptions, detailLevel);
        return stringBuilder.ToString();
    }

    /// <summary>
    /// With detailLevel 0 only the name is written. Level 1 adds the ls-style columns with a short
    /// date, and level 2 and above use a full timestamp with the UTC offset.
    /// </summary>
    public static void crdoq(StringBuilder builder, omftc item, DateTime now, bool adjustDaylightSaving, xdrhy listingOptions, int detailLevel)
    {
        if (detailLevel > 0)
        {
            // Permissions start from listingOptions.oyibw, or from 0 when the item has the
            // omftc.gobvf.vwuop flag. The per-type bits are OR-ed in below: bgrbl for directories,
            // gmgtt otherwise.
            int permissions = ((item.lhxyv & omftc.gobvf.vwuop) == 0) ? listingOptions.oyibw : 0;
            int linkCount = 1;
            switch (item.peuxm)
            {
                case ItemType.Directory:
                    builder.Append("d");
                    permissions |= listingOptions.bgrbl;
                    linkCount = 2;
                    break;
                case ItemType.Link:
                    builder.Append("l");
                    permissions |= listingOptions.gmgtt;
                    break;
                default:
                    builder.Append("-");
                    permissions |= listingOptions.gmgtt;
                    break;
            }
            // Walks the nine permission bits from 0x100 down to 0x001. For example, 0x1ED (octal
            // 755) prints rwxr-xr-x.
            int mask = 256;
            for (int i = 0; i < 3; i++)
            {
                builder.Append(((permissions & mask) != 0) ? 'r' : '-');
                mask >>= 1;
                builder.Append(((permissions & mask) != 0) ? 'w' : '-');
                mask >>= 1;
                builder.Append(((permissions & mask) != 0) ? 'x' : '-');
                mask >>= 1;
            }
            // Directories report link count 2 and everything else 1. The next two columns come
            // from naifq and fdtyi, and a null fdtyi prints "users".
            hwljl.nqhpp(builder, " {0} {1} {2} ", new object[]
            {
                linkCount,
                listingOptions.naifq,
                listingOptions.fdtyi ?? "users"
            });
            builder.Append(item.edeue.ToString().PadLeft(10));
            builder.Append(" ");
            DateTime modified = item.uhgax;
            DateTime localTime = modified.ToLocalTime();
            // A local time inside daylight saving is moved back one hour when adjustDaylightSaving
            // is set.
            if (adjustDaylightSaving && localTime.IsDaylightSavingTime())
            {
                localTime = localTime.AddHours(-1.0);
            }
            if (detailLevel > 1)
            {
                // The offset is the local-minus-stored difference in whole minutes (600,000,000
                // ticks each), printed as sign, hours, minutes; 330 minutes prints +0530. The
                // seven tick digits plus the literal 00 form a nine-digit fraction.
                long offset = (localTime.Ticks - modified.Ticks) / 600000000L;
                bool positive = offset >= 0L;
                offset = Math.Abs(offset);
                hwljl.xyctz(builder, "{0:yyyy-MM-dd HH:mm:ss.fffffff00} ", localTime);
                hwljl.nqhpp(builder, "{0}{1:D2}{2:D2} ", new object[]
                {
                    positive ? '+' : '-',
                    offset / 60L,
                    offset % 60L
                });
            }
            else
            {
                // Times in the same year and within 180 days of now, in either direction, show the
                // time of day; all others show the year.
                bool recent = false;
                if (now.Year == localTime.Year)
                {
                    TimeSpan timeSpan = now - localTime;
                    timeSpan = timeSpan.Duration();
                    recent = timeSpan.TotalDays < 180.0;
                }
                if (recent)
                {
                    hwljl.xyctz(builder, "{0:MMM dd HH:mm} ", localTime);
                }
                else
                {
                    hwljl.xyctz(builder, "{0:MMM dd  yyyy} ", localTime);
                }
            }
        }
        // Names that kfbce accepts are appended unchanged; the rest go through nywgh without quote
        // doubling.
        if (zlphc.kfbce(item.jgykk))
        {
            builder.Append(item.jgykk);
            return;
        }
        zlphc.nywgh(builder, item.jgykk, false);
    }

    /// <summary>
    /// Maps characters below space and 0x7F-0x9F to '?', a no-break space (0xA0) to a plain space,
    /// and drops soft hyphens (0xAD). With doubleQuotes set it writes each '"' twice, so a"b
    /// becomes a""b.
    /// </summary>
    public static void nywgh(StringBuilder builder, string name, bool doubleQuotes = false)
    {
        for (int i = 0; i < name.Length; i++)
        {
            char c = name[i];
            if (c < ' ' || (c >= '\u007f' && c < '\u00a0'))
            {
                c = '?';
            }
            else if (c == '\u00a0')
            {
                c = ' ';
            }
            else if (c == '\u00ad')
            {
                continue;
            }
            else if (doubleQuotes && c == '"')
            {
                builder.Append('"');
            }
            builder.Append(c);
        }
    }

    /// <summary>
    /// Returns true only when no character is below space, in 0x7F-0xA0, or equal to 0xAD. That is
    /// exactly when nywgh, with doubleQuotes off, would change nothing.
    /// </summary>
    public static bool kfbce(string name)
    {
        for (int i = 0; i < name.Length; i++)
        {
            char c = name[i];
            if (c < ' ' || ((c >= '\u007f' && c <= '\u00a0') || c == '\u00ad'))
            {
                return false;
            }
        }
        return true;
    }
}

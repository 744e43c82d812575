/*
 * Converts Windows drive paths into a /c/... form before the file system checks them, and renders
 * directory entries as ls -l style lines with type, rwx bits, link count, owner, size, date and
 * name. Names with control or other odd characters are rewritten by AppendSanitized so that each
 * entry stays on one printable line.
 */
using System;
namespace wvwnv
{
    internal static class UnixStyle
    {
        public static string NormalizePath(string path, fkxil fileSystem, bool convertDrivePaths)
        {
            if (convertDrivePaths)
            {
                string converted = ConvertDrivePath(path, fileSystem);
                // Handles a drive path that follows a leading slash: for /home/C:\x, IndexOf finds
                // the colon at 7, so conversion restarts at index 6 with C:\x.
                if (converted == null && path.Length > 0 && path[0] == '/')
                {
                    int driveIndex = path.IndexOf(":\\");
                    if (driveIndex > 0)
                    {
                        converted = ConvertDrivePath(path.Substring(driveIndex - 1), fileSystem);
                    }
                }
                if (converted != null)
                {
                    return converted;
                }
            }
            if (fileSystem.zdeot(path))
            {
                throw new iefxd(ebqtu.fgbvu);
            }
            return path;
        }
        /// <summary>
        /// Returns null unless a colon sits at index 1, or at index 2 after a leading separator.
        /// Past that point, a non-letter drive, or anything other than a separator after the colon,
        /// throws iefxd. Upper-case letters fold to lower case.
        /// </summary>
        private static string ConvertDrivePath(string path, fkxil fileSystem)
        {
            if (path.Length < 2)
            {
                return null;
            }
            int index;
            if (IsSeparator(path[0]))
            {
                if (path.Length < 3 || path[2] != ':')
                {
                    return null;
                }
                index = 1;
            }
            else
            {
                if (path[1] != ':')
                {
                    return null;
                }
                index = 0;
            }
            char drive = path[index];
            if (drive >= 'A' && drive <= 'Z')
            {
                drive = (char)(drive + 'a' - 'A');
            }
            else if (drive < 'a' || drive > 'z')
            {
                throw new iefxd(ebqtu.fgbvu);
            }
            // For C:\Dir\a the index moves from 0 to 2 and the separator is skipped. Dir\a then
            // becomes Dir/a and is combined with "/" by otxyo before being appended to /c. A bare
            // C: or /C: yields /c/.
            index += 2;
            string result = $"/{drive}";
            if (path.Length > index)
            {
                char separator = path[index];
                if (!IsSeparator(separator))
                {
                    throw new iefxd(ebqtu.fgbvu);
                }
                index++;
                path = path.Substring(index).Replace("\\", "/");
                path = fileSystem.otxyo("/", path);
                result += path;
            }
            else
            {
                result += "/";
            }
            return result;
        }
        private static bool IsSeparator(char value)
        {
            return value == '/' || value == '\\';
        }
        public static string FormatListLine(ifuyx item, DateTime now, bool adjustDaylightSaving, zruuv settings, int detailLevel)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            AppendListLine(builder, item, now, adjustDaylightSaving, settings, detailLevel);
            return builder.ToString();
        }
        /// <summary>
        /// Level 0 appends only the name. Level 1 adds the ls-style columns with a short date, and
        /// level 2 or more replaces that date with a full timestamp and a UTC offset.
        /// </summary>
        public static void AppendListLine(System.Text.StringBuilder builder, ifuyx item, DateTime now, bool adjustDaylightSaving, zruuv settings, int detailLevel)
        {
            if (detailLevel > 0)
            {
                // The base bits come from settings.rdppd only when bit 1 of dkcgy is clear; the
                // jdtxt or ssemh bits are OR-ed in either way.
                int permissions = ((int)item.dkcgy & 1) == 0 ? settings.rdppd : 0;
                int linkCount = 1;
                switch (item.owkud)
                {
                case Rebex.IO.ItemType.Directory:
                    builder.Append("d");
                    permissions |= settings.jdtxt;
                    linkCount = 2;
                    break;
                case Rebex.IO.ItemType.Root:
                    builder.Append("b");
                    permissions |= settings.ssemh;
                    break;
                default:
                    builder.Append("-");
                    permissions |= settings.ssemh;
                    break;
                }
                // Walks the nine low bits from 256 down to 1 in owner, group and other order, so
                // 493 (octal 755) prints rwxr-xr-x.
                int mask = 256;
                for (int group = 0; group < 3; group++)
                {
                    builder.Append((permissions & mask) != 0 ? 'r' : '-');
                    mask >>= 1;
                    builder.Append((permissions & mask) != 0 ? 'w' : '-');
                    mask >>= 1;
                    builder.Append((permissions & mask) != 0 ? 'x' : '-');
                    mask >>= 1;
                }
                ighjp.jkluo(builder, " {0} {1} {2} ", linkCount, settings.dfsqu, "users");
                builder.Append(item.bdpqa.ToString().PadLeft(10));
                builder.Append(" ");
                var utcTime = item.advmb;
                var localTime = utcTime.ToLocalTime();
                // Moves the shown time back an hour during daylight saving time; the offset
                // computed below includes this shift.
                if (adjustDaylightSaving && localTime.IsDaylightSavingTime())
                {
                    localTime = localTime.AddHours(-1);
                }
                if (detailLevel > 1)
                {
                    // The offset is local minus UTC in whole minutes, so 90 prints +0130 and -300
                    // prints -0500.
                    long offsetMinutes = (localTime.Ticks - utcTime.Ticks) / TimeSpan.TicksPerMinute;
                    bool positive = offsetMinutes >= 0;
                    offsetMinutes = Math.Abs(offsetMinutes);
                    // The trailing 00 are literal characters that pad the seven tick digits to
                    // nine.
                    ighjp.dsxtk(builder, "{0:yyyy-MM-dd HH:mm:ss.fffffff00} ", localTime);
                    ighjp.jkluo(builder, "{0}{1:D2}{2:D2} ", positive ? '+' : '-', offsetMinutes / 60L, offsetMinutes % 60L);
                }
                else
                {
                    // Entries from the current year that are within 180 days of now show the time
                    // of day; all others show the year.
                    if (now.Year == localTime.Year && (now - localTime).Duration().TotalDays < 30.0 * 6)
                    {
                        ighjp.dsxtk(builder, "{0:MMM dd HH:mm} ", localTime);
                    }
                    else
                    {
                        ighjp.dsxtk(builder, "{0:MMM dd  yyyy} ", localTime);
                    }
                }
            }
            if (IsPrintable(item.vangm))
            {
                builder.Append(item.vangm);
            }
            else
            {
                AppendSanitized(builder, item.vangm);
            }
        }
        /// <summary>
        /// Writes C0 controls and DEL through U+009F as ?, writes a no-break space as a plain
        /// space, and drops soft hyphens. With doubleQuotes set, each " is written twice.
        /// </summary>
        public static void AppendSanitized(System.Text.StringBuilder builder, string text, bool doubleQuotes = false)
        {
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (ch < ' ' || (ch >= '\x7f' && ch < '\xa0'))
                {
                    ch = '?';
                }
                else if (ch == '\xa0')
                {
                    ch = ' ';
                }
                else
                {
                    if (ch == '\xad')
                    {
                        continue;
                    }
                    if (doubleQuotes && ch == '"')
                    {
                        builder.Append('"');
                    }
                }
                builder.Append(ch);
            }
        }
        public static bool IsPrintable(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                // Also treats U+00A0 and U+00AD as unprintable, so names containing them go
                // through AppendSanitized instead of being appended raw.
                if (ch < ' ' || (ch >= '\x7f' && ch <= '\xa0' || ch == '\xad'))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

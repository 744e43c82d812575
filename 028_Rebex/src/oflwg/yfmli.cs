/*
 * Holds two kinds of helper. wlbzp turns Windows drive paths into Unix-style virtual paths, and
 * stymy/quhjp render a directory entry as an ls -l style listing line. wlbzp tries drive
 * conversion first; for a leading slash it retries from just before any embedded ':\'. Paths that
 * are not drive paths are either rejected through paths.kziuo or returned unchanged. quhjp appends
 * to a caller's StringBuilder so listings can be built line by line, while stymy wraps it to
 * produce a single string.
 */
using System;
using System.Text;
using Rebex.IO;

namespace oflwg
{
    internal static class yfmli
    {
        public static string wlbzp(string path, enech paths, bool allowDrivePaths)
        {
            string result;
            if (allowDrivePaths)
            {
                // Example: C:\dir\a.txt becomes "/c" followed by paths.cbkto("/", "dir/a.txt").
                string text = yfmli.ConvertDrivePath(path, paths);
                if (text == null && path.Length > 0 && path[0] == '/')
                {
                    // Handles a drive path preceded by other text. For /home/C:\x, IndexOf finds
                    // ':\' at 7, and conversion restarts at index 6 with C:\x; index > 0 keeps
                    // index - 1 valid.
                    int index = path.IndexOf(":\\");
                    if (index > 0)
                    {
                        text = yfmli.ConvertDrivePath(path.Substring(index - 1), paths);
                    }
                }
                if (text != null)
                {
                    return text;
                }
            }
            // Reached only for non-drive paths, or when drive paths are off. If paths.kziuo
            // reports true, the path is rejected with aiewp.
            if (paths.kziuo(path))
            {
                throw new aiewp(sitdx.esiir);
            }
            result = path;
            return result;
        }

        /// <summary>
        /// Returns null when the text lacks the X: or /X: form, so the caller can fall back. Once a
        /// colon sits in the drive position, it either returns a path or throws aiewp.
        /// </summary>
        private static string ConvertDrivePath(string path, enech paths)
        {
            if (path.Length < 2)
            {
                return null;
            }
            int index;
            if (yfmli.IsSeparator(path[0]))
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
            // Upper-case drive letters are lowered by adding 32, so 'C' becomes 'c'. Anything
            // other than an ASCII letter before the colon, such as 1:, is rejected.
            if (drive >= 'A' && drive <= 'Z')
            {
                drive = (char)(drive + 97 - 65);
            }
            else
            {
                if (drive < 'a' || drive > 'z')
                {
                    throw new aiewp(sitdx.esiir);
                }
            }
            index += 2;
            string text = "/" + drive;
            // The character after the drive must be a separator, so C:x throws, while C: alone
            // maps to /c/.
            if (path.Length > index)
            {
                char separator = path[index];
                if (!yfmli.IsSeparator(separator))
                {
                    throw new aiewp(sitdx.esiir);
                }
                index++;
                // Backslashes become slashes before combining, so C:\a\b yields /c plus cbkto
                // applied to a/b.
                path = path.Substring(index).Replace("\\", "/");
                path = paths.cbkto("/", path);
                text += path;
            }
            else
            {
                text += "/";
            }
            return text;
        }

        private static bool IsSeparator(char c)
        {
            return c == '/' || c == '\\';
        }

        public static string stymy(traus item, DateTime now, bool compensateDaylightSaving, string owner, int detailLevel)
        {
            StringBuilder stringBuilder = new StringBuilder();
            yfmli.quhjp(stringBuilder, item, now, compensateDaylightSaving, owner, detailLevel);
            return stringBuilder.ToString();
        }

        public static void quhjp(StringBuilder builder, traus item, DateTime now, bool compensateDaylightSaving, string owner, int detailLevel)
        {
            // detailLevel 0 writes only the sanitised name. Level 1 adds mode, link count, owner,
            // group, size and a short date. Level 2 and above replace the date with a full
            // timestamp and UTC offset.
            if (detailLevel > 0)
            {
                // Directories report 2 links and everything else 1. The mode string reflects only
                // the item type and the Readonly attribute.
                int linkCount = 1;
                switch (item.hbxac)
                {
                    case ItemType.Directory:
                        builder.Append("drwx------ ");
                        linkCount = 2;
                        break;
                    case ItemType.File:
                        if ((item.tskoo & AttributeSet.Readonly) == 0)
                        {
                            builder.Append("-rw------- ");
                        }
                        else
                        {
                            builder.Append("-r-------- ");
                        }
                        break;
                    case ItemType.Device:
                        builder.Append("b--------- ");
                        break;
                    default:
                        builder.Append("---------- ");
                        break;
                }
                cmmdg.vpvdv(builder, "{0} {1} {2} ", new object[] { linkCount, owner, "users" });
                builder.Append(item.rycuw.ToString().PadLeft(10));
                builder.Append(" ");
                DateTime modifiedUtc = item.efygf;
                DateTime dateTime = modifiedUtc.ToLocalTime();
                // With compensation on, a local time inside daylight saving is moved back one
                // hour, so the shown time and the offset below both drop by 60 minutes.
                if (compensateDaylightSaving && dateTime.IsDaylightSavingTime())
                {
                    dateTime = dateTime.AddHours(-1.0);
                }
                if (detailLevel > 1)
                {
                    // 600000000 ticks make one minute, so the local-minus-UTC difference becomes
                    // an offset in minutes: 120 prints as +0200 and -330 as -0530.
                    long offsetMinutes = (dateTime.Ticks - modifiedUtc.Ticks) / 600000000L;
                    bool isPositive = offsetMinutes >= 0L;
                    offsetMinutes = Math.Abs(offsetMinutes);
                    // Seven fractional digits plus a literal 00 show the 100 ns tick value as
                    // nanoseconds.
                    cmmdg.afeec(builder, "{0:yyyy-MM-dd HH:mm:ss.fffffff00} ", dateTime);
                    cmmdg.vpvdv(builder, "{0}{1:D2}{2:D2} ", new object[] { isPositive ? '+' : '-', offsetMinutes / 60L, offsetMinutes % 60L });
                }
                else
                {
                    // Entries in the same year and within 180 days of now, in either direction,
                    // show the time of day; all others show the year instead.
                    if (now.Year == dateTime.Year && (now - dateTime).Duration().TotalDays < 180.0)
                    {
                        cmmdg.afeec(builder, "{0:MMM dd HH:mm} ", dateTime);
                    }
                    else
                    {
                        cmmdg.afeec(builder, "{0:MMM dd  yyyy} ", dateTime);
                    }
                }
            }
            // Name sanitising: C0 and C1 control characters become '?', a no-break space becomes a
            // plain space, and a soft hyphen is dropped, so a name with a newline cannot break the
            // line.
            for (int i = 0; i < item.giqgr.Length; i++)
            {
                char c = item.giqgr[i];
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
                builder.Append(c);
            }
        }
    }
}

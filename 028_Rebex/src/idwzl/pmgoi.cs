namespace idwzl
{
    using System;
    using System.Text;
    using Rebex;
    using Rebex.IO;

    /// <summary>
    /// Local filesystem-related helper methods.
    /// </summary>
    internal static class pmgoi
    {
        public static string ngsog(string pPath, fwlfx pFilesystem, bool pAllowWindowsPaths)
        {
            if (pAllowWindowsPaths)
            {
                var lConverted = ConvertWindowsPath(pPath, pFilesystem);

                // A path like "/x/C:\dir" is retried from the letter before ":\\"; lPos - 1 is at
                // least 0 because lPos is greater than 0.
                if (lConverted == null && pPath.Length > 0 && pPath[0] == '/')
                {
                    // check if path doesn't begin with /C: (which should map to C:)
                    var lPos = pPath.IndexOf(":\\", StringComparison.Ordinal);
                    if (lPos > 0)
                        lConverted = ConvertWindowsPath(pPath.Substring(lPos - 1), pFilesystem);
                }

                if (lConverted != null)
                    return lConverted;
            }

            // sanitize
            if (pFilesystem.ixzpt(pPath))
                throw new FilesystemException(FilesystemExceptionStatus.InvalidChar);

            return pPath;
        }

        private static string ConvertWindowsPath(string pPath, fwlfx pFilesystem)
        {
            // "C:" needs at least two characters; shorter input is not a drive path.
            if (pPath.Length < 2)
                return null;

            int lOffset;

            // find the drive letter
            if (IsSeparator(pPath[0]))
            {
                // /C:/...
                if (pPath.Length < 3 || pPath[2] != ':')
                    return null;
                lOffset = 1;
            }
            else
            {
                // C:\...
                if (pPath[1] != ':')
                    return null;
                lOffset = 0;
            }

            char lDrive = pPath[lOffset];

            // sanitize drive letter
            if (lDrive >= 'A' && lDrive <= 'Z')
                lDrive = (char)(lDrive + ('a' - 'A'));
            else if (lDrive < 'a' || lDrive > 'z')
                throw new FilesystemException(FilesystemExceptionStatus.InvalidChar);

            // continue with next char after drive
            lOffset += 2;

            // resulting path
            var lRes = "/" + lDrive;

            // remainder of the path
            if (pPath.Length > lOffset)
            {
                // check if next char is / or \
                char lSep = pPath[lOffset];
                // "C:dir" without a separator after the colon is rejected instead of being read as
                // a relative path.
                if (!IsSeparator(lSep))
                    throw new FilesystemException(FilesystemExceptionStatus.InvalidChar);

                // skip is as well
                lOffset++;

                // replace all / and \ with the server-side character
                // and sanitize the path
                pPath = pPath.Substring(lOffset).Replace("\\", "/");
                // The remainder is combined with "/" by the filesystem helper, so its normalized
                // form starts with "/"; "C:\a\b" becomes "/c/a/b".
                pPath = pFilesystem.qwmkl("/", pPath);

                lRes += pPath;
            }
            else
            {
                // just a drive
                lRes += "/";
            }

            return lRes;
        }

        private static bool IsSeparator(char pChar)
        {
            return pChar == '/' || pChar == '\\';
        }

        public static string bmfgy(cscfr pItem, DateTime pDateTimeNow, bool pSupportsDaylightSaving, ppmwp pSpecificPermissions, int pSupportLevel)
        {
            var lB = new StringBuilder();
            hwikx(lB, pItem, pDateTimeNow, pSupportsDaylightSaving, pSpecificPermissions, pSupportLevel);
            return lB.ToString();
        }

        // gets string describing item characteristics
        public static void hwikx(StringBuilder pSb, cscfr pItem, DateTime pDateTimeNow, bool pSupportsDaylightSaving, ppmwp pSpecificPermissions, int pSupportLevel)
        {
            // is it older support level?
            if (pSupportLevel > 0)
            {
                // permissions
                int lPerm = (pItem.qjhpv & ItemOptions.PossibleExecute) == 0 ? pSpecificPermissions.sknjp : 0;

                int lLinks = 1;

                switch (pItem.dxjes)
                {
                    case ItemType.Directory:
                        pSb.Append("d");
                        lPerm |= pSpecificPermissions.tpdmq;
                        lLinks = 2;
                        break;

                    case ItemType.Block:
                        pSb.Append("b");
                        lPerm |= pSpecificPermissions.wmyuf;
                        break;

                    case ItemType.Unknown:
                    default:
                        pSb.Append("-");
                        lPerm |= pSpecificPermissions.wmyuf;
                        break;
                }

                // 0x100 is the owner read bit; the mask moves down one bit per letter through
                // owner, group and others, so 0x1ED prints "rwxr-xr-x".
                int lFlagMask = 0x100;
                for (int i = 0; i < 3; i++)
                {
                    pSb.Append((lPerm & lFlagMask) != 0 ? 'r' : '-');
                    lFlagMask >>= 1;
                    pSb.Append((lPerm & lFlagMask) != 0 ? 'w' : '-');
                    lFlagMask >>= 1;
                    pSb.Append((lPerm & lFlagMask) != 0 ? 'x' : '-');
                    lFlagMask >>= 1;
                }

                xajho.zsgnc(pSb, " {0} {1} {2} ", lLinks, pSpecificPermissions.ulrii, pSpecificPermissions.ltdwz ?? "users");
                pSb.Append(pItem.eraqw.ToString().PadLeft(10));
                pSb.Append(" ");

                // Local machine time is used instead of UTC because it gives more pleasing results for
                // most Java clients. (User can specify gmt offset of his machine anyway, so this
                // doesn't limit us.)
                var lTimeUtc = pItem.deokl;
                var lTime = lTimeUtc.ToLocalTime();

                // adjust for daylight saving time
                if (pSupportsDaylightSaving && lTime.IsDaylightSavingTime())
                    lTime = lTime.AddHours(-1);

                if (pSupportLevel > 1)
                {
                    // return UTC LIST output
                    var lDiff = (lTime.Ticks - lTimeUtc.Ticks) / (TimeSpan.TicksPerSecond * 60);
                    // A local time ahead of UTC gives a positive difference and a '+' sign; 90
                    // minutes prints "+0130".
                    var lNegative = lDiff >= 0;
                    lDiff = Math.Abs(lDiff);

                    // Seven fraction digits plus two fixed zeros give nanosecond-style precision.
                    xajho.wqrey(pSb, "{0:yyyy-MM-dd HH:mm:ss.fffffff00} ", lTime);
                    xajho.zsgnc(pSb, "{0}{1:D2}{2:D2} ", lNegative ? '+' : '-', lDiff / 60, lDiff % 60);
                }
                else
                {
                    // return UNIX LIST output
                    // Traditional Unix LIST implementations display dates
                    // differently.  If the time is within predefined distance (6 months),
                    // we omit the year and provide the time instead. If the time is
                    // outside the range *or the year differs*, we display year and omit the time.
                    if (pDateTimeNow.Year == lTime.Year && (pDateTimeNow - lTime).Duration().TotalDays < 180)
                    {
                        var lFormat = "{0:MMM dd HH:mm} ";
                        xajho.wqrey(pSb, lFormat, lTime);
                    }
                    else
                    {
                        var lFormat = "{0:MMM dd  yyyy} ";
                        xajho.wqrey(pSb, lFormat, lTime);
                    }
                }
            }

            // Names with nothing to replace are appended directly, skipping the per-character
            // copy.
            if (qhnyb(pItem.ulikr))
                pSb.Append(pItem.ulikr);
            else
                mucad(pSb, pItem.ulikr);
        }

        public static void mucad(StringBuilder pSb, string pValue, bool pEscapeQuotes = false)
        {
            for (int i = 0; i < pValue.Length; i++)
            {
                char lCh = pValue[i];

                // C0 and C1 control characters become '?' so a name cannot break the listing line.
                if (lCh < ' ' || (lCh >= '\x007F' && lCh < '\x00A0'))
                {
                    // non-printable char
                    lCh = '?';
                }
                else if (lCh == '\x00A0')
                {
                    // &nbsp -> space
                    lCh = ' ';
                }
                else if (lCh == '\u00ad')
                {
                    // skip soft hyphens
                    continue;
                }
                else if (pEscapeQuotes)
                {
                    // escape quotes
                    if (lCh == '"')
                        pSb.Append('\"');
                }

                pSb.Append(lCh);
            }
        }

        public static bool qhnyb(string pString)
        {
            for (int i = 0; i < pString.Length; i++)
            {
                char lCh = pString[i];
                // This also rejects U+00A0 and U+00AD, which mucad would change, so the two checks
                // stay consistent.
                if (lCh < ' ' || (lCh >= '\x007F' && lCh <= '\x00A0') || lCh == '\u00ad')
                    return false;
            }

            return true;
        }
    }
}

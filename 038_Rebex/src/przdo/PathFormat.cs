/*
 * Describes one path syntax (main and alternate directory separators, a volume separator, a set of
 * invalid characters and several style flags) and applies it to strings. IsPathRooted and
 * GetFileName read paths in that syntax; Combine joins two paths into one normalized path built
 * from separator-split fragments, and NormalizeSeparators rewrites alternate separators to the
 * main one. The properties are assigned only in the constructor, so an instance describes the same
 * syntax for its whole lifetime.
 */
namespace przdo
{
    using System;
    using Rebex;

    class PathFormat
    {
        readonly char[] invalidPathChars;
        readonly char[] separators;

        public PathFormat(char directorySeparatorChar, char altDirectorySeparatorChar, char volumeSeparatorChar, bool treatLeadingSeparatorAsPartOfFileName, bool isDosStyle, char[] invalidPathChars, bool supportsEmbeddedAltDirectorySeparator)
        {
            this.DirectorySeparatorChar = directorySeparatorChar;
            this.AltDirectorySeparatorChar = altDirectorySeparatorChar;
            this.VolumeSeparatorChar = volumeSeparatorChar;
            this.TreatLeadingSeparatorAsPartOfFileName = treatLeadingSeparatorAsPartOfFileName;
            this.IsDosStyle = isDosStyle;
            this.SupportsEmbeddedAltDirectorySeparator = supportsEmbeddedAltDirectorySeparator;

            this.invalidPathChars = invalidPathChars;
            // Used by GetFileName and Combine so that either separator splits a path; when both
            // characters are equal the array simply holds it twice.
            this.separators = new char[] { this.DirectorySeparatorChar, this.AltDirectorySeparatorChar };
        }

        public char DirectorySeparatorChar { get; private set; }
        public char AltDirectorySeparatorChar { get; private set; }
        public char VolumeSeparatorChar { get; private set; }
        public bool TreatLeadingSeparatorAsPartOfFileName { get; private set; }
        public bool IsDosStyle { get; private set; }
        public bool SupportsEmbeddedAltDirectorySeparator { get; private set; }

        /// <summary>
        /// Returns the stored array itself, the same one HasInvalidPathChars searches, so a change
        /// made through it affects later checks.
        /// </summary>
        public char[] GetInvalidPathChars() { return this.invalidPathChars; }

        public bool HasInvalidPathChars(string value)
        {
            if (value == null)
                throw new ArgumentNullException(bg.ck(22014));

            if (value.IndexOfAny(this.invalidPathChars) >= 0)
                return true;

            return false;
        }

        public bool IsPathRooted(string path)
        {
            if (path == null)
                return false;

            int length = path.Length;
            if (length == 0)
                return false;

            char c = path[0];
            if (c == this.DirectorySeparatorChar || c == this.AltDirectorySeparatorChar)
                return true;

            // If the volume separator equals a directory separator, only a leading separator marks
            // a path as rooted.
            if (this.VolumeSeparatorChar == this.DirectorySeparatorChar || this.VolumeSeparatorChar == this.AltDirectorySeparatorChar)
                return false;

            // Otherwise the volume separator anywhere counts: with '\\', '/' and ':', "C:foo" is
            // rooted because ':' sits at index 1.
            return path.IndexOf(this.VolumeSeparatorChar) >= 0;
        }

        public string GetFileName(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(bg.ck(22014));

            int last = fileName.LastIndexOfAny(this.separators);
            if (last < 0)
                return fileName;

            last += 1;
            // A path ending in a separator, such as "a/", yields a fixed name rather than an empty
            // string.
            if (last == fileName.Length)
                return bg.ck(22393);

            return fileName.Substring(last);
        }

        public string Combine(string path1, string path2)
        {
            if (path1 == null)
                throw new ArgumentNullException(bg.ck(22014));
            if (path2 == null)
                throw new ArgumentNullException(bg.ck(36440));

            // Both inputs are checked before any splitting; either one containing an invalid
            // character throws uwwnd with faivo.fodqo.
            if (this.HasInvalidPathChars(path1))
                throw new uwwnd(faivo.fodqo, bg.ck(36045));
            if (this.HasInvalidPathChars(path2))
                throw new uwwnd(faivo.fodqo, bg.ck(36045));

            twroe<string, vkxah<string>> fragments = iqqoe.pjaue<string>(8);
            bool isRooted;

            // A rooted second path discards the first: its root, the text before its first
            // separator, becomes fragment 0 and the rest is processed in path1's place. With '/'
            // as separator, "/usr/x" gives root "" and remainder "usr/x".
            if (this.IsPathRooted(path2))
            {
                int rootEnd = path2.IndexOfAny(this.separators);
                // A rooted path with no separator at all, like "C:" under a ':' volume separator,
                // cannot be split into root and rest and throws.
                if (rootEnd < 0)
                    throw new uwwnd(faivo.fodqo, bg.ck(35987));

                string root = path2.Substring(0, rootEnd);

                path1 = path2.Substring(rootEnd + 1);
                path2 = null;
                fragments.tokew(root);
                isRooted = true;
            }
            else if (this.IsPathRooted(path1))
            {
                int rootEnd = path1.IndexOfAny(this.separators);
                if (rootEnd < 0)
                    throw new uwwnd(faivo.fodqo);

                string root = path1.Substring(0, rootEnd);

                path1 = path1.Substring(rootEnd + 1);
                fragments.tokew(root);
                isRooted = true;
            }
            else
            {
                isRooted = false;
            }

            // Remainders are split on either separator, so "a//b" yields "a", "" and "b".
            if (path1.Length > 0)
                fragments.gwngc((ArrayView<string>)path1.Split(this.separators));

            if (path2 != null && path2.Length > 0)
                fragments.gwngc((ArrayView<string>)path2.Split(this.separators));

            // Starting past index 0 for rooted paths keeps the root fragment, which may itself be
            // empty, out of the clean-up.
            int initialOffset = isRooted ? 1 : 0;

            for (int i = initialOffset; i < fragments.mjxoz; i++)
            {
                string fragment = fragments[i];
                // Empty fragments and those equal to one fixed segment are removed; i steps back
                // so the element that slid into position i is still visited.
                if (fragment.Length == 0 || fragment == bg.ck(22393))
                {
                    fragments.wfzhf(i);
                    i--;
                }
                else if (fragment == bg.ck(21927))
                {
                    // With i past the first segment the fragment and the one before it are removed
                    // together; otherwise only this fragment goes, so the root at index 0 is never
                    // consumed.
                    if (i > initialOffset)
                    {
                        fragments.jwgiw(i - 1, 2);
                        i -= 2;
                    }
                    else
                    {
                        fragments.wfzhf(i);
                        i--;
                    }
                }
            }

            // A relative path whose fragments all cancel out returns an empty string.
            if (fragments.mjxoz == 0)
                return "";
            // The root fragment of "/" is "", and joining that alone would give an empty string;
            // in this case jckej is called with index 1 and an empty string.
            if (fragments.mjxoz == 1 && isRooted)
                fragments.jckej(1, "");

            // Fragments are joined with the main separator only, so alternate separators from the
            // inputs do not survive Combine.
            return string.Join(this.DirectorySeparatorChar.ToString(), fragments.gogzz());
        }

        public string NormalizeSeparators(string fileName)
        {
            // With equal separators nothing is replaced and even a null fileName is returned as
            // is; otherwise fileName must not be null.
            if (this.AltDirectorySeparatorChar != this.DirectorySeparatorChar)
                fileName = fileName.Replace(this.AltDirectorySeparatorChar, this.DirectorySeparatorChar);
            return fileName;
        }
    }
}

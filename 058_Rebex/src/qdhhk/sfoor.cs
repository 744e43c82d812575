/*
 * Works out file locations from the running process's executable path and throws if that path
 * cannot be read. Which locations are set depends on whether the path ends with a fixed suffix.
 */
#nullable enable

namespace qdhhk
{
    public class sfoor
    {
        public sfoor() {
            var mainModule = System.Diagnostics.Process.GetCurrentProcess().MainModule;
            string? executablePath;
            if (mainModule != null)
            {
                executablePath = mainModule.FileName;
            }
            else
            {
                executablePath = null;
            }
            if (executablePath == null) {
                throw new System.InvalidOperationException(global::ag.aw(4662));
            }
            // The check lowercases the path first, so it ignores case. Without the suffix, both
            // paths point under kugac.uqqaz and mdzrc and ngdwc stay null. With it, both paths are
            // the executable itself.
            if (!executablePath.ToLowerInvariant().EndsWith(global::ag.aw(4634)))
            {
                qleio = System.IO.Path.Combine(kugac.uqqaz, global::ag.aw(4705));
                ldtgs = System.IO.Path.Combine(kugac.uqqaz, global::ag.aw(4718));
                return;
            }
            qleio = executablePath;
            ldtgs = executablePath;
            mdzrc = System.IO.Path.Combine(kugac.uqqaz, global::ag.aw(4613));
            ngdwc = System.IO.Path.Combine(kugac.uqqaz, global::ag.aw(4722));
        }

        public string qleio { get; }

        public string? mdzrc { get; }

        public string ldtgs { get; }

        public string? ngdwc { get; }

        /// <summary>
        /// A null prefix returns name unchanged; otherwise prefix and name are joined between two
        /// fixed strings.
        /// </summary>
        public string jluey(string? prefix, string name) {
            if (prefix == default)
            {
                return name;
            }
            return global::ag.aw(4701) + prefix + global::ag.aw(4703) + name;
        }
    }
}

/*
 * Supplies the application's paths and fixed file names. The data directory is chosen once,
 * lazily: it is a folder beside the application if that folder exists, otherwise a folder under
 * the common application data folder. Most data paths are combined from it. cvfox resolves
 * relative paths against either the base directory (bawfg) or the current directory. kuixc checks
 * a directory for a service account and logs a warning naming the rights izxhs.dcizd reports.
 */
using Path = System.IO.Path;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Rebex.SftpServer;
using DasMulli.Win32.ServiceUtils;
using Serilog;

namespace selmeza
{
    public static class etrfn
    {
        /// <summary>
        /// Reading xibvg during type initialization (dataFile at 118) evaluates this at once. The
        /// data directory is therefore fixed from the base directory as it stood at that time.
        /// </summary>
        private static readonly Lazy<string> dataDirectory = new Lazy<string>(() =>
        {
            var localDirectory = kmejh(ag.aw(16332));

            if (Directory.Exists(localDirectory))
            {
                return localDirectory;
            }

            return Path.Join(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ag.aw(16331), ag.aw(16321));
        });
        public static string xibvg { get => dataDirectory.Value; }
        /// <summary>
        /// These getters recombine on each call, but they always give the same result because xibvg
        /// never changes after its first evaluation.
        /// </summary>
        public static string lvazf { get => Path.Combine(xibvg, ag.aw(15530)); }
        public static string omwer { get => Path.Combine(xibvg, ag.aw(15522)); }
        public static string rthue { get => Path.Combine(xibvg, ag.aw(15502)); }
        public const string rkfye = "aliases";
        public const string jlaiz = "aliases-default";
        public const string lurzq = "config.yaml";
        public const string ytifw = "config-default.yaml";
        public const string ljwia = "license.key";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string dataFile = Path.Combine(xibvg, ag.aw(15399));
        public static string mfnph { get => dataFile; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string[] relativeDirectories = new string[] { ag.aw(15614), ag.aw(15561) };
        public static string[] cajwf { get => relativeDirectories; }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string[] absoluteDirectories = scbkb.ewuoy(cajwf, name => Path.Combine(xibvg, name));
        public static string[] uqnwd { get => absoluteDirectories; }
        public const string zmhcs = "logging.json";
        public static readonly string ewvzq = Path.Combine(xibvg, ag.aw(15573));
        /// <summary>
        /// This uses the same name as mfzez (133), but 128 places it under the data directory and
        /// 133 under the base directory.
        /// </summary>
        public static readonly string hnkhz = Path.Combine(xibvg, ag.aw(11274));
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly zmxnx sharedInstance = new zmxnx();
        public static zmxnx fseat { get => sharedInstance; }
        public static readonly string tghwo = kmejh(ag.aw(15402));
        public static readonly string mfzez = kmejh(ag.aw(11274));
        public const string vhjfq = "license-trial.key";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly string applicationFile = Path.Combine(bawfg, ag.aw(15419));
        public static string gfxgq { get => applicationFile; }
        public const string dusmn = "users.ldb";
        public const string eknuf = "webconfig.yaml";
        public const string lhrnw = "webconfig-default.yaml";
        public static string xtvff { get => Path.Combine(xibvg, ag.aw(15490)); }
        public static string aucfr { get => Path.Combine(xibvg, ag.aw(15508)); }
        public static string caumg { get => Path.Combine(xibvg, ag.aw(15595)); }
        public static string kmejh(string path) { return cvfox(bawfg, path); }
        public static string hhtym(string path) { return cvfox(Directory.GetCurrentDirectory(), path); }
        /// <summary>
        /// A null path returns null and a rooted path comes back unchanged. Anything else is
        /// combined and normalized, so "C:\app" with "..\data" gives "C:\data". If normalization
        /// throws SecurityException, the un-normalized combination is returned.
        /// </summary>
        public static string cvfox(string basePath, string path)
        {
            if (path == null) { return null; }
            if (Path.IsPathRooted(path)) { return path; }
            string combined = Path.Combine(basePath, path);
            try
            {
                return Path.GetFullPath(combined);
            }
            catch (System.Security.SecurityException)
            {
                return combined;
            }
        }
        private static string baseDirectory;

        public static string bawfg
        {
            get
            {
                // The executing assembly's directory is computed once and cached. The setter
                // replaces it for later kmejh calls only.
                return baseDirectory ?? (baseDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            }
            set
            {
                baseDirectory = value;
            }
        }

        public static void kuixc(ServiceDefinition service, string directory, FileAccessRights rights)
        {
            if (service is null) { throw new ArgumentNullException(ag.aw(15365)); }
            if (!Directory.Exists(directory))
            {
                Log.Warning(ag.aw(15385));
                return;
            }
            // A null result from dcizd is treated as no rights granted.
            FileAccessRights granted = izxhs.dcizd(service, directory, rights).GetValueOrDefault();
            List<string> names = new List<string>();
            if (granted.HasFlag(FileAccessRights.Read)) names.Add(ag.aw(16297));
            if (granted.HasFlag(FileAccessRights.Write)) names.Add(ag.aw(16294));
            if (granted.HasFlag(FileAccessRights.Delete)) names.Add(ag.aw(16316));
            // Only Read, Write and Delete are reported. Other flags in granted are ignored, and
            // nothing is logged when none of these three is present.
            if (names.Count > 0)
            {
                Log.Warning(ag.aw(16315) + string.Join(ag.aw(16272), names) + ag.aw(16275), lrkjz.cftvh(service));
            }
        }
    }
}

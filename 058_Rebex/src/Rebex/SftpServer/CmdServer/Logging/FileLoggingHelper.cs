/*
 * Builds ProcessStartInfo objects that launch an executable with a command line made from an
 * optional logging directory and a type. The constructor picks paths once, depending on whether
 * the running module's file name ends with a given suffix. The Uac and Normal methods differ only
 * in which path pair they hand to Process0. With userLoggingDir set, the process is started
 * through the shell with a verb.
 */
using System.Diagnostics;
using System.IO;
using Rebex.SftpServer.CmdServer.Setting;

namespace Rebex.SftpServer.CmdServer.Logging
{
    using Path = System.IO.Path;
    public class FileLoggingHelper
    {
        private readonly string _loggingDir;

        private readonly string _loggingDirWithParam;

        private readonly string _normalFullPath;

        private readonly string _uacFullPath;

        public FileLoggingHelper()
        {
            string fileName = Process.GetCurrentProcess().MainModule.FileName;
            // The file name is lowercased first, so the case of the running module's name does not
            // affect the suffix test.
            if (fileName.ToLowerInvariant().EndsWith(v.am(21428)))
            {
                // Both executable paths are the running module itself, and both logging
                // directories sit under AppDataPath.
                _normalFullPath = fileName;
                _uacFullPath = fileName;
                _loggingDirWithParam = Path.Combine(ClientSetting.AppDataPath, v.am(21443));
                _loggingDir = Path.Combine(ClientSetting.AppDataPath, v.am(21468));
            }
            else
            {
                // In this branch both logging-directory fields stay null, so ToCmdParams yields
                // only the type.
                _normalFullPath = Path.Combine(ClientSetting.AppDataPath, v.am(21487));
                _uacFullPath = Path.Combine(ClientSetting.AppDataPath, v.am(21496));
            }
        }

        /// <summary>
        /// Note the mapping: UacFullPath returns _normalFullPath, and NormalLoggingDir returns
        /// _uacFullPath. UpdateNormalProcessInfo uses NormalLoggingDir as the executable path.
        /// </summary>
        public string UacFullPath => _normalFullPath;

        public string UacLoggingDirWithParam => _loggingDirWithParam;

        public string NormalLoggingDir => _uacFullPath;

        public string NormalLoggingDirWithParam => _loggingDir;

        public string ToCmdParams(string logDir, string type)
        {
            // A null logDir gives just the type; otherwise logDir is placed between two fixed
            // strings, followed by the type.
            return logDir == null ? type : v.am(21259) + logDir + v.am(21257) + type;
        }

        public ProcessStartInfo UpdateUacProcessInfo(string type, bool userLoggingDir = false)
        {
            return Process0(UacFullPath, UacLoggingDirWithParam, type, userLoggingDir);
        }

        public ProcessStartInfo UpdateNormalProcessInfo(string type, bool userLoggingDir = false)
        {
            return Process0(NormalLoggingDir, NormalLoggingDirWithParam, type, userLoggingDir);
        }

        private ProcessStartInfo Process0(string fullPath, string dir, string type, bool userLoggingDir = false)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo(fullPath, ToCmdParams(dir, type));
            // ProcessStartInfo honours Verb only when UseShellExecute is true, so both are set
            // together.
            if (userLoggingDir)
            {
                processStartInfo.UseShellExecute = true;
                processStartInfo.Verb = v.am(21260);
            }
            return processStartInfo;
        }
    }
}

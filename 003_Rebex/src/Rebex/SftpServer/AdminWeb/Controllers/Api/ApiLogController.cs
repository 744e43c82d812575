/*
 * Serves log files to the admin web API. For a requested log type it resolves a log location from
 * the server and web admin configuration, then either lists that location's files newest first or
 * returns one file as plain text. GetLogOverview returns null when a log is not configured, while
 * GetLog throws through GetInitializedLogLocation. A file is served only if its name appears in
 * the location's own relative name list. A file that cannot be opened exclusively is reopened with
 * shared access and buffered in memory before sending.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.FileProviders;
using Rebex.SftpServer.AdminWeb.Controllers.Api;
using Rebex.SftpServer.AdminWeb.Models;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using zalbenor;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api
{
    [Route("Api/[action]")]
    [ApiController]
    [ValidateAntiForgeryToken]
    public class ApiLogController : Controller
    {
        private readonly LogLocationToDisplay? serverLogLocations;
        private readonly Config.WebLoggingSection? webAdminLoggingSection;

        /// <summary>
        /// The two startup log types are built from the server version and never yield null. Ssh,
        /// Access and WebAdmin yield null when their configured location is absent, and unknown
        /// enum values throw.
        /// </summary>
        private LogLocation? GetLogLocation(LogType logType) => logType switch
        {
            LogType.Ssh => serverLogLocations?.SshLog?.Location.IfNotNull(LogLocation.ForSshLog),
            LogType.SshStartup => LogLocation.ForSshStartupLog(Globals.ServerVersion),
            LogType.Access => serverLogLocations?.AccessLog?.Location.IfNotNull(LogLocation.ForAccessLog),
            LogType.WebAdmin => webAdminLoggingSection?.NormalizedLocation.IfNotNull(LogLocation.ForWebAdminLog),
            LogType.WebAdminStartup => LogLocation.ForWebAdminStartupLog(Globals.ServerVersion),
            _ => throw new ArgumentException($"Invalid log type ${logType}"),
        };

        private LogLocation GetInitializedLogLocation(LogType logType) => GetLogLocation(logType)
            ?? throw new ArgumentException("Selected log is not configured");

        public ApiLogController(bovsh.ServerConfiguration serverConfiguration, WebConfig.WebConfiguration webConfiguration)
        {
            // Null configurations throw here, but the extracted location sections may still be
            // null and are handled by GetLogLocation.
            this.serverLogLocations = (serverConfiguration ?? throw new ArgumentNullException(nameof(serverConfiguration))).LogLocationToDisplay;
            this.webAdminLoggingSection = (webConfiguration ?? throw new ArgumentNullException(nameof(webConfiguration))).Logging;
        }

        [HttpGet]
        public LogOverview? GetLogOverview(LogType logType)
        {
            var logLocation = GetLogLocation(logType);
            if (logLocation == null) return null;

            // Sorting uses the raw write time, so the newest file comes first; only the displayed
            // string uses the location's DateTimeFormat.
            var logFiles = logLocation.EnumerateRelativeFileNames()
                .OrderByDescending(x => x.LastWriteTime)
                .Select(x => new LogFile(x.RelativePath, x.LastWriteTime.ToString(logLocation.DateTimeFormat)))
                .ToArray();
            return new LogOverview(logLocation.Directory, logFiles);
        }

        [HttpGet]
        public async Task<FileResult?> GetLog(string filename, LogType logType)
        {
            // Unlike the overview endpoint, an unconfigured log throws an ArgumentException here.
            var logLocation = GetInitializedLogLocation(logType);

            // check if the filename matches (and avoid path traversal)
            if (!logLocation.GetRelativeFileNames().Contains(filename))
                return null;

            // Only names already present in the location's list reach this combine.
            var fullPath = Path.Combine(logLocation.Directory, filename);

            //Mime type not really important for txt file
            var contentType = "text/plain";

            try
            {
                // The stream is not disposed here because the returned FileResult owns it and
                // disposes it after sending.
                var fs = System.IO.File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.None);
                return File(fs, contentType);
            }
            catch (IOException)
            {
                //when files are openned for append by logger ... attempt to read it anyway ...
                await using var fs = System.IO.File.Open(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // server will generate log file asynchronously, this could fail if file is larger, because client get incomplete mime data ...
                // so read whole stream, store it in memory and send it back to the client...
                var ms = new MemoryStream(8 * 1024);
                await fs.CopyToAsync(ms).ConfigureAwait(false);
                // Rewinds the buffer so the response is sent from the first byte.
                ms.Seek(0, SeekOrigin.Begin);
                return File(ms, contentType);
            }

            return null;
        }
    }
}

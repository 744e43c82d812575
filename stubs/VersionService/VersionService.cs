// Stand-in for the vendor's product version service that 003's ApiAppUpdateController asks (GET
// web-api/product-versions/v1/{product}/{supportedUntil}/{version}/{licenseType} at ApiAppUpdateController.VersionServiceUri),
// which can't be had here. It answers from the releases it is given (version and release date): the newest release,
// whether it is newer than the version asked about, and the newest release that a support date covers (released on or
// before it; with no date, "null", the newest). It listens on 127.0.0.1 on a free port.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Stubs.VersionService
{
    public sealed class VersionService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly (Version Version, DateTime Released)[] releases;

        /// <summary>The service's base address (ends with "/").</summary>
        public string Uri { get; }

        public VersionService(params (string Version, DateTime Released)[] releases)
        {
            this.releases = releases.Select(r => (Version.Parse(r.Version), r.Released)).ToArray();
            int port = global::Stubs.LocalPorts.Unused();
            Uri = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Uri);
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                var (status, reply) = Answer(context.Request.Url.AbsolutePath.Trim('/').Split('/'));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private (int, string) Answer(string[] path)
        {
            // web-api/product-versions/v1/{product}/{supportedUntil}/{version}/{licenseType}
            if (path.Length != 7 || path[0] != "web-api" || path[1] != "product-versions" || path[2] != "v1")
                return (404, "{}");
            if (!Version.TryParse(path[5], out var current))
                return (400, JsonSerializer.Serialize(new { error = "Invalid version: " + path[5] }));
            DateTime? supportedUntil = null;
            if (path[4] != "null")
            {
                if (!DateTime.TryParseExact(path[4], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
                    return (400, JsonSerializer.Serialize(new { error = "Invalid date: " + path[4] }));
                supportedUntil = date;
            }
            var latest = releases.OrderByDescending(r => r.Version).Select(r => r.Version).FirstOrDefault();
            var covered = releases.Where(r => supportedUntil == null || r.Released <= supportedUntil).OrderByDescending(r => r.Version).Select(r => r.Version).FirstOrDefault();
            return (200, JsonSerializer.Serialize(new
            {
                product = path[3],
                licenseType = path[6],
                currentVersion = current.ToString(),
                latestVersion = latest?.ToString(),
                updateAvailable = latest != null && latest > current,
                latestSupportedVersion = covered?.ToString(),
            }));
        }

        public void Dispose() => listener.Close();
    }
}

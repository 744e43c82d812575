// Stand-in for the licence activation server that 033's CaldaNix.LicencingClient.Licencing calls (a WCF basicHttp
// SOAP service at Licencing.ServerUri, and its /Telemetry/Usage endpoint), which can't be had here. As a licence
// server's stand-in it always refuses: it holds no licence keys, so every activation, refresh and requery is refused
// and no licence summary is known; its usage replies are signed with a key of its own, never the product's, so the
// client refuses them. It listens on 127.0.0.1 on a free port; Licencing.ServerUri is pointed at ServiceUri.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Stubs.ActivationServer
{
    public sealed class ActivationServer : IDisposable
    {
        private const string DataContractNamespace = "http://schemas.datacontract.org/2004/07/CaldaNixLicencing";
        private readonly HttpListener listener = new HttpListener();
        private readonly RSA ownKey = RSA.Create(2048);

        /// <summary>The SOAP service's address, for Licencing.ServerUri.</summary>
        public string ServiceUri { get; }

        public ActivationServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            ServiceUri = $"http://127.0.0.1:{port}/Service.svc";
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
                try
                {
                    string request = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string reply = context.Request.Url.AbsolutePath == "/Telemetry/Usage" ? UsageReply(request) : SoapReply(context.Request.Headers["SOAPAction"]);
                    context.Response.ContentType = context.Request.Url.AbsolutePath == "/Telemetry/Usage" ? "application/json" : "text/xml; charset=utf-8";
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        /// <summary>Answers an operation of the IService contract (the SOAPAction names it): always a refusal.</summary>
        private static string SoapReply(string soapAction)
        {
            string action = (soapAction ?? "").Trim('"');
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            string result;
            switch (operation)
            {
                case "PerformActivation":
                case "RefreshActivation":
                    // no such key here: the stand-in holds none
                    result = $"<{operation}Result xmlns:a=\"{DataContractNamespace}\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">" +
                        "<a:ActivationID>00000000-0000-0000-0000-000000000000</a:ActivationID><a:ActivationSuccessful>false</a:ActivationSuccessful>" +
                        $"<a:Data i:nil=\"true\"/><a:State>NoSuchKey</a:State></{operation}Result>";
                    break;
                case "UpdateActivation":
                    result = "<UpdateActivationResult>false</UpdateActivationResult>";
                    break;
                case "GetLicenceSummaries":
                    result = $"<GetLicenceSummariesResult xmlns:a=\"{DataContractNamespace}\"/>";
                    break;
                case "GetLicenceSummary":
                case "RequestMigration":
                    result = $"<{operation}Result xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" i:nil=\"true\"/>";
                    break;
                default:
                    throw new InvalidOperationException("Unknown operation " + operation);
            }
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                $"<{operation}Response xmlns=\"http://tempuri.org/\">{result}</{operation}Response></s:Body></s:Envelope>";
        }

        /// <summary>Answers a usage report: each activation refused, the payload mirroring the report's nonce and
        /// installation, signed with the stand-in's own key.</summary>
        private string UsageReply(string request)
        {
            using JsonDocument report = JsonDocument.Parse(request);
            var activations = new System.Collections.Generic.List<object>();
            foreach (JsonElement activation in report.RootElement.GetProperty("activations").EnumerateArray())
                activations.Add(new { activationId = activation.GetProperty("activationId").GetGuid(), status = "refused" });
            byte[] payload = JsonSerializer.SerializeToUtf8Bytes(new
            {
                nonce = report.RootElement.GetProperty("nonce").GetString(),
                installationId = report.RootElement.GetProperty("installationId").GetGuid(),
                serverTime = DateTime.UtcNow,
                validUntil = DateTime.UtcNow,
                activations,
            });
            byte[] signature = ownKey.SignData(payload, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return JsonSerializer.Serialize(new { ok = true, payload = Convert.ToBase64String(payload), signature = Convert.ToBase64String(signature) });
        }

        public void Dispose()
        {
            listener.Close();
            ownKey.Dispose();
        }
    }
}

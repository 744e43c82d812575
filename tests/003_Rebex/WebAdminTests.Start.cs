using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using Rebex.SftpServer.AdminWeb.Controllers.Api;
using Rebex.SftpServer.Licensing;
using Rebex.SftpServer.WebConfig;
using Xunit;
using AppPaths = mhtpo.AppPaths;

namespace Tests.Part003;

/// <summary>
/// The runner's other verbs (certgen, svc) and the licence and service pages.
/// </summary>
[Collection("WebAdmin")]
public class WebAdminStartTests
{
	// The page of the program folder's web/ (as WebAdmin.csproj ships it) at "/", with its script, which sends the
	// antiforgery token that the API asks for.
	[Fact]
	public void RunServesTheAdminPageAtTheRoot()
	{
		using var client = new WebAdminTests.AdminClient();

		var page = client.Get("/");
		Assert.Equal("text/html", page.Content.Headers.ContentType.MediaType);
		Assert.Contains("<script src=\"admin.js\">", page.Content.ReadAsStringAsync().Result);
		Assert.Contains("X-XSRF-TOKEN", client.Get("admin.js").Content.ReadAsStringAsync().Result);
	}

	[Fact]
	public void CertgenWritesACertificateThatRunServesOverHttps()
	{
		string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "admin");
		WebAdminTests.RunVerb("certgen", "--file", file, "--subject", "127.0.0.1", "--password", "secret");
		var crt = X509CertificateLoader.LoadCertificateFromFile(file + ".crt");
		Assert.True(X509CertificateLoader.LoadPkcs12FromFile(file + ".pfx", "secret").HasPrivateKey);

		var address = WebAdminTests.StartAdmin(new Binding
		{
			Address = "127.0.0.1", Port = WebAdminTests.FreePort(), Certificate = file + ".pfx", CertificatePassword = "secret",
		});
		X509Certificate2 served = null;
		using var client = new HttpClient(new HttpClientHandler
		{
			ServerCertificateCustomValidationCallback = (_, certificate, _, _) => (served = new X509Certificate2(certificate)) != null,
		});

		Assert.Equal(HttpStatusCode.OK, client.GetAsync(new Uri(address, "License/Get")).Result.StatusCode);
		Assert.Equal("https", address.Scheme);
		Assert.Equal(crt.Thumbprint, served.Thumbprint);
	}

	[Fact]
	public void CertgenLeavesFilesThatExistWithoutOverwrite()
	{
		string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "admin");
		File.WriteAllText(file + ".crt", "kept");

		WebAdminTests.RunVerb("certgen", "--file", file);

		Assert.Equal("kept", File.ReadAllText(file + ".crt"));
		Assert.False(File.Exists(file + ".pfx"));
	}

	[Fact]
	public void LicenseIsReportedMissingAndAnInvalidOneIsRefused()
	{
		bool hadLicense = File.Exists(AppPaths.LicensePath);
		using var client = WebAdminTests.SignedIn();

		var license = client.Json(client.Get("License/Get"));
		Assert.Contains("Unlicensed", (string)license["product"]);

		var update = client.Post("License/Update", new { license = "{\"product\":\"SFTP Server\"}" });
		Assert.Equal(HttpStatusCode.BadRequest, update.StatusCode);
		Assert.Contains("license keys are not available", update.Content.ReadAsStringAsync().Result);
		Assert.Equal(hadLicense, File.Exists(AppPaths.LicensePath));
		Assert.Contains("Unlicensed", (string)client.Json(client.Get("License/Get"))["product"]);
	}

	// Api/CheckLatestVersion asks the version service (here its stand-in, on this machine) with the running version and
	// the licence's type, and passes its answer on; a service that can't be reached is a 400 with the reason.
	[Fact]
	public void UpdateCheckAsksTheVersionServiceAboutTheRunningVersion()
	{
		using var client = WebAdminTests.SignedIn();
		var service = new Stubs.VersionService.VersionService(("1.0", new DateTime(2020, 1, 1)), ("99.1", new DateTime(2030, 1, 1)));
		ApiAppUpdateController.VersionServiceUri = service.Uri;

		var answer = client.Json(client.Get("Api/CheckLatestVersion"));
		Assert.Equal(LicensingContext.Default.ApplicationVersion.ToString(), (string)answer["currentVersion"]);
		Assert.Equal("None", (string)answer["licenseType"]);

		service.Dispose();
		var refused = client.Get("Api/CheckLatestVersion");
		Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
		Assert.NotNull((string)JsonNode.Parse(refused.Content.ReadAsStringAsync().Result)["error"]);
	}

	// The Pro edition's customization (data/customization.json) is served to a valid Pro licence only: here "{}".
	[Fact]
	public void CustomizationIsServedOnlyUnderAProLicence()
	{
		string file = Path.Combine(AppPaths.DataDirectory, "customization.json");
		File.WriteAllText(file, "{\"title\":\"custom\"}");
		try
		{
			using var client = new WebAdminTests.AdminClient();
			var answer = client.Get("Api/Customization");
			Assert.Equal("application/json", answer.Content.Headers.ContentType.MediaType);
			Assert.Equal("{}", answer.Content.ReadAsStringAsync().Result);
		}
		finally
		{
			File.Delete(file);
		}
	}

	// The service pages and verbs work on the Windows service control manager, as the server's svc verbs do;
	// elsewhere they refuse.
	[Fact]
	public void ServiceIsRefusedOffWindows()
	{
		if (OperatingSystem.IsWindows())
			return;
		using var client = WebAdminTests.SignedIn();

		Assert.Equal(HttpStatusCode.InternalServerError, client.Get("Service/Status").StatusCode);
		Assert.Equal(HttpStatusCode.InternalServerError, client.Post("Service/Start", new { }).StatusCode);
		Assert.IsType<PlatformNotSupportedException>(Record.Exception(() => WebAdminTests.RunVerb("svc", "start")));
	}
	// The status hub (/hubs/service, SignalR's JSON protocol over a WebSocket) sends a client that connects the status
	// of the server's service; off Windows, where there is no service control manager, Unknown.
	[Fact]
	public void StatusHubSendsTheServiceStatusOnConnect()
	{
		using var client = WebAdminTests.SignedIn();
		var negotiate = client.Json(client.Post("hubs/service/negotiate?negotiateVersion=1", new { }));
		using var socket = new ClientWebSocket();
		socket.Options.Cookies = client.Cookies;
		var hub = new UriBuilder(new Uri(client.Address, "hubs/service?id=" + Uri.EscapeDataString((string)negotiate["connectionToken"]))) { Scheme = "ws" }.Uri;
		socket.ConnectAsync(hub, CancellationToken.None).Wait();
		socket.SendAsync(Encoding.UTF8.GetBytes("{\"protocol\":\"json\",\"version\":1}\u001e"), WebSocketMessageType.Text, true, CancellationToken.None).Wait();

		var received = new StringBuilder();
		var buffer = new byte[4096];
		while (!received.ToString().Contains("ReceiveServiceStatus"))
		{
			var result = socket.ReceiveAsync(buffer, new CancellationTokenSource(10000).Token).Result;
			Assert.NotEqual(WebSocketMessageType.Close, result.MessageType);
			received.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));
		}

		var message = Array.Find(received.ToString().Split('\u001e'), m => m.Contains("ReceiveServiceStatus"));
		string status = (string)JsonNode.Parse(message)["arguments"][0];
		if (!OperatingSystem.IsWindows())
			Assert.Equal("Unknown", status);
	}
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using System.Threading;
using DorviFen;
using garrito;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.WebConfig;
using Xunit;

namespace Tests.Part003;

/// <summary>
/// The web admin, started as its Main starts it: the runner's verbs parsed with the server's parser and handed to
/// garrito.CliRunner, whose `run` builds the web host; here on a free port of 127.0.0.1, driven over HTTP. Its users are
/// the server's (the users' database of the data folder, as the server's `user` verbs keep them).
/// </summary>
[Collection("WebAdmin")]
public class WebAdminTests
{
	// The data folder beside the program (mhtpo.AppPaths.DataDirectory), made before anything reads AppPaths.
	[ModuleInitializer]
	internal static void MakeDataFolder() => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "data"));

	private static readonly Lazy<Uri> admin = new(() => StartAdmin(null));

	internal static int FreePort()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	internal static VerbOptionsBase Parse(params string[] args)
	{
		Assert.True(VerbParser.TryGetOptions(VerbParser.Parse(CliRunner.Verbs, args), "dorvifenwa", out var options));
		return options;
	}

	/// <summary>
	/// Runs a verb of the runner other than `run`, as Main does.
	/// </summary>
	internal static void RunVerb(params string[] args) =>
		new CliRunner(new WebConfiguration()).Execute(Parse(args));

	/// <summary>
	/// Runs `run` on a thread of its own (it serves until the process ends) on one binding of 127.0.0.1.
	/// </summary>
	internal static Uri StartAdmin(Binding binding, params string[] runOptions)
	{
		binding ??= new Binding { Address = "127.0.0.1", Port = FreePort() };
		var runner = new CliRunner(new WebConfiguration { Bindings = new[] { binding } });
		var options = Parse(new[] { "run" }.Concat(runOptions).ToArray());
		new Thread(() => runner.Execute(options)) { IsBackground = true }.Start();
		for (int i = 0; i < 300; i++)
		{
			try
			{
				using var client = new TcpClient("127.0.0.1", binding.Port);
				break;
			}
			catch (SocketException)
			{
				Thread.Sleep(100);
			}
		}
		return new Uri((binding.Certificate != null ? "https" : "http") + "://127.0.0.1:" + binding.Port + "/");
	}

	/// <summary>
	/// An HTTP client of the admin with its cookies; each request sends back the antiforgery token of the XSRF-TOKEN
	/// cookie, as the admin's pages do.
	/// </summary>
	internal sealed class AdminClient : IDisposable
	{
		private readonly CookieContainer cookies = new();
		private readonly HttpClient client;
		private readonly Uri address;

		public AdminClient(Uri address = null, HttpMessageHandler handler = null)
		{
			this.address = address ?? admin.Value;
			client = new HttpClient(handler ?? new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = this.address };
			// The first answer sets the antiforgery cookies.
			Get("Auth/CurrentUser");
		}

		public CookieContainer Cookies => cookies;

		public Uri Address => address;

		public HttpResponseMessage Send(HttpMethod method, string path, object body = null)
		{
			var request = new HttpRequestMessage(method, path);
			var token = cookies.GetCookies(address)["XSRF-TOKEN"];
			if (token != null)
				request.Headers.Add("X-XSRF-TOKEN", token.Value);
			if (body != null)
				request.Content = JsonContent.Create(body, body.GetType());
			return client.Send(request);
		}

		public HttpResponseMessage Get(string path) => Send(HttpMethod.Get, path);

		public HttpResponseMessage Post(string path, object body) => Send(HttpMethod.Post, path, body);

		public JsonNode Json(HttpResponseMessage response)
		{
			string text = response.Content.ReadAsStringAsync().Result;
			Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + text);
			return text.Length == 0 ? null : JsonNode.Parse(text);
		}

		public HttpResponseMessage SignIn(string username, string password) =>
			Post("Auth/Login", new { username, password });

		public void Dispose() => client.Dispose();
	}

	/// <summary>
	/// Runs a verb of the server's start (as its Main: parse, container, verb handler), e.g. `user add`.
	/// </summary>
	internal static void RunServerVerb(params string[] args)
	{
		Assert.True(VerbParser.TryGetOptions(VerbParser.Parse(ConsoleAppVerbHandler.SupportedVerbTypes, args), "dorvifen", out var options));
		using var container = ContainerSetup.CreateContainer(new settings());
		Assert.Null(new ConsoleAppVerbHandler(container.Kernel).HandleVerb(options));
	}

	/// <summary>
	/// A server user added with `user add`; an administrator with `user add --webadmin`.
	/// </summary>
	internal static string AddServerUser(string password, bool administrator)
	{
		string name = "w" + Guid.NewGuid().ToString("N").Substring(0, 12);
		RunServerVerb(new[] { "user", "add", "--password", password, "--root", Directory.CreateTempSubdirectory().FullName }
			.Concat(administrator ? new[] { "--webadmin" } : Array.Empty<string>()).Append(name).ToArray());
		return name;
	}

	internal static AdminClient SignedIn()
	{
		string name = AddServerUser("secret", administrator: true);
		var client = new AdminClient();
		Assert.Equal(HttpStatusCode.OK, client.SignIn(name, "secret").StatusCode);
		return client;
	}

	[Fact]
	public void RunListensOnItsBindingAndAsksForSignIn()
	{
		using var client = new AdminClient();

		// Anonymous: no user, and the API refuses.
		Assert.Equal(HttpStatusCode.NoContent, client.Get("Auth/CurrentUser").StatusCode);
		Assert.Equal(HttpStatusCode.Unauthorized, client.Get("Api/GetUsers").StatusCode);
	}

	[Fact]
	public void AdministratorSignsInAndOut()
	{
		string name = AddServerUser("secret", administrator: true);
		using var client = new AdminClient();

		Assert.Equal(name, (string)client.Json(client.SignIn(name, "secret"))["username"]);
		Assert.Equal(name, (string)client.Json(client.Get("Auth/CurrentUser"))["username"]);

		Assert.True(client.Post("Auth/Logout", new { }).IsSuccessStatusCode);
		Assert.Equal(HttpStatusCode.NoContent, client.Get("Auth/CurrentUser").StatusCode);
	}

	[Fact]
	public void SignInIsRefusedForAWrongPasswordOrAUserWithoutThePrivilege()
	{
		string administrator = AddServerUser("secret", administrator: true);
		string user = AddServerUser("secret", administrator: false);
		using var client = new AdminClient();

		var wrongPassword = client.SignIn(administrator, "other");
		Assert.Equal(HttpStatusCode.BadRequest, wrongPassword.StatusCode);
		Assert.Contains("Invalid login or password", wrongPassword.Content.ReadAsStringAsync().Result);
		Assert.Equal(HttpStatusCode.BadRequest, client.SignIn("nobody" + Guid.NewGuid().ToString("N"), "secret").StatusCode);

		var noPrivilege = client.SignIn(user, "secret");
		Assert.Equal(HttpStatusCode.BadRequest, noPrivilege.StatusCode);
		Assert.Contains("webadmin privileges", noPrivilege.Content.ReadAsStringAsync().Result);
		Assert.Equal(HttpStatusCode.NoContent, client.Get("Auth/CurrentUser").StatusCode);
	}
}

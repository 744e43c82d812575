using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Net;
using Stubs.GraphServer;
using Xunit;

namespace Tests.Part040;

// GraphClient against the Graph stand-in (stubs/GraphServer) on 127.0.0.1. The client's constructor checks the Graph
// product's licence first; no licence is given here, so the jobs are tried behind that check: the test does what
// the constructor does after it (Initialize).
public class GraphClientTests : IDisposable
{
	private const string Token = "token-of-the-test";
	private const string Owner = "alice@example.org";
	private readonly GraphServer server = new GraphServer(Token, Owner);

	public void Dispose() => server.Dispose();

	private static GraphClient BehindLicenceCheck()
	{
		var client = (GraphClient)RuntimeHelpers.GetUninitializedObject(typeof(GraphClient));
		typeof(GraphClient).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, null);
		return client;
	}

	private async Task<GraphClient> LoggedIn()
	{
		var client = BehindLicenceCheck();
		await client.ConnectAsync(server.Authority);
		await client.LoginAsync(Token);
		return client;
	}

	private static byte[] Mime(string subject, string from, string body, string attachmentName = null, byte[] attachment = null)
	{
		var mail = new MailMessage();
		mail.From.Add(new MailAddress(from));
		mail.To.Add(new MailAddress(Owner));
		mail.Subject = subject;
		mail.BodyText = body;
		if (attachment != null)
		{
			mail.Attachments.Add(new Attachment(new MemoryStream(attachment), attachmentName, "application/octet-stream"));
		}
		var saved = new MemoryStream();
		mail.Save(saved, MailFormat.Mime);
		return saved.ToArray();
	}

	[Fact]
	public void ClientIsRefusedWithoutLicence()
	{
		var refused = Assert.Throws<przdo.syofb>(() => new GraphClient());
		Assert.Equal(przdo.syofb.fcmdz("Graph").Message, refused.Message);
	}

	[Fact]
	public async Task LoginWithTokenAndListFolders()
	{
		using var client = await LoggedIn();
		Assert.True(client.IsAuthenticated);
		Assert.Equal(Owner, client.UserName);

		// a host without a port, with the port given apart: the port dialled is the one reported
		using var byPort = BehindLicenceCheck();
		int port = int.Parse(server.Authority.Split(':')[1]);
		await byPort.ConnectAsync("127.0.0.1", port, false);
		Assert.Equal(port, byPort.ServerPort);

		var folders = await client.GetFoldersAsync();
		Assert.Contains("Inbox", folders.Select(f => f.Name));
		Assert.Contains("Sent Items", folders.Select(f => f.Name));
		var inbox = await client.GetFolderInfoAsync(GraphFolderId.Inbox);
		Assert.Equal(server.FolderId("inbox"), inbox.Id.Id);
	}

	[Fact]
	public async Task RefusedTokenGivesGraphException()
	{
		using var client = BehindLicenceCheck();
		await client.ConnectAsync(server.Authority);
		var e = await Assert.ThrowsAsync<GraphException>(() => client.LoginAsync("stolen"));
		Assert.Equal("InvalidAuthenticationToken", e.ProtocolCode);
		Assert.Equal(GraphProtocolErrorKind.Unauthorized, e.ProtocolErrorKind);
		Assert.False(client.IsAuthenticated);
	}

	[Fact]
	public async Task ConnectionRefusedGivesGraphException()
	{
		// a port held by a socket that does not listen: connecting is refused, and no other test can take the port
		using var holder = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
		holder.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
		int port = ((System.Net.IPEndPoint)holder.LocalEndPoint).Port;
		using var client = BehindLicenceCheck();
		var e = await Assert.ThrowsAsync<GraphException>(() => client.ConnectAsync("127.0.0.1:" + port));
		Assert.Equal(GraphExceptionStatus.ConnectFailure, e.Status);
		Assert.False(client.IsConnected);
		await Assert.ThrowsAsync<InvalidOperationException>(() => client.LoginAsync(Token));
	}

	[Fact]
	public async Task CreateAndDeleteFolder()
	{
		using var client = await LoggedIn();
		var projects = await client.CreateFolderAsync(null, "Projects \"2026\"");
		var child = await client.CreateFolderAsync(projects.Id, "Ideas");
		Assert.Equal("Projects \"2026\"", (await client.GetFolderInfoAsync(projects.Id)).Name);
		Assert.Equal(new[] { "Ideas" }, (await client.GetFoldersAsync(projects.Id)).Select(f => f.Name));
		Assert.Equal(projects.Id.Id, child.ParentId.Id);

		await client.DeleteFolderAsync(projects.Id);
		Assert.DoesNotContain("Projects \"2026\"", (await client.GetFoldersAsync()).Select(f => f.Name));
		var e = await Assert.ThrowsAsync<GraphException>(() => client.GetFolderInfoAsync(child.Id));
		Assert.Equal("ErrorItemNotFound", e.ProtocolCode);
	}

	[Fact]
	public async Task SentMessageLandsInSentItems()
	{
		using var client = await LoggedIn();
		await client.SendMailAsync(new MemoryStream(Mime("Quarterly report", "bob@example.net", "Numbers inside.")));
		Assert.Equal(new[] { "Quarterly report" }, server.Subjects("sentitems"));
		// sent to the mailbox's owner: delivered to the inbox too
		Assert.Equal(new[] { "Quarterly report" }, server.Subjects("inbox"));

		string draft = server.Deliver("drafts", Mime("Draft to send", Owner, "later"));
		await client.SendMessageAsync(new GraphMessageId(draft));
		Assert.Empty(server.Subjects("drafts"));
		Assert.Contains("Draft to send", server.Subjects("sentitems"));
	}

	[Fact]
	public async Task ListAndSearchMessages()
	{
		server.Deliver("inbox", Mime("Budget 2026", "carol@example.com", "The budget is attached."));
		server.Deliver("inbox", Mime("Lunch", "dave@example.com", "Pizza?"));
		server.Deliver("inbox", Mime("Budget review", "carol@example.com", "Let us meet."));
		using var client = await LoggedIn();

		var all = await client.GetMessageListAsync(GraphFolderId.Inbox, GraphMessageFields.Envelope);
		Assert.Equal(new[] { "Budget 2026", "Budget review", "Lunch" }, all.Select(m => m.Subject).OrderBy(s => s));
		Assert.All(all, m => Assert.Null(m.Body));
		var page = await client.GetMessageListAsync(GraphFolderId.Inbox, GraphMessageFields.Envelope, new GraphPageView(2, 10));
		Assert.Single(page);

		var filtered = await client.SearchAsync(GraphFolderId.Inbox, new GraphMessageSearchQuery { RawFilter = "from/emailAddress/address eq 'carol@example.com' and startswith(subject,'Budget r')" });
		Assert.Equal(new[] { "Budget review" }, filtered.Select(m => m.Subject));
		var searched = await client.SearchAsync(GraphFolderId.Inbox, new GraphMessageSearchQuery { RawSearch = "pizza" });
		Assert.Equal(new[] { "Lunch" }, searched.Select(m => m.Subject));
		var ordered = await client.SearchAsync(null, new GraphMessageSearchQuery { RawOrderBy = "subject desc", RawSelect = "subject" });
		Assert.Equal(new[] { "Lunch", "Budget review", "Budget 2026" }, ordered.Select(m => m.Subject));

		var e = await Assert.ThrowsAsync<GraphException>(() => client.SearchAsync(GraphFolderId.Inbox, new GraphMessageSearchQuery { RawFilter = "size gt 3" }));
		Assert.Equal(GraphProtocolErrorKind.BadRequest, e.ProtocolErrorKind);
	}

	[Fact]
	public async Task GetMessageAsMime()
	{
		string id = server.Deliver("inbox", Mime("Caf\u00e9 menu", "erin@example.com", "Espresso and cake."));
		using var client = await LoggedIn();

		var info = await client.GetMessageInfoAsync(new GraphMessageId(id), new GraphMessageInfoOptions(GraphMessageFields.Info));
		Assert.Equal("Caf\u00e9 menu", info.Subject);
		Assert.Equal("erin@example.com", info.From[0].Address);
		var mail = await client.GetMailMessageAsync(new GraphMessageId(id));
		Assert.Equal("Caf\u00e9 menu", mail.Subject);
		Assert.Equal("Espresso and cake.", mail.BodyText.TrimEnd());
		Assert.Equal("erin@example.com", mail.From[0].Address);
	}

	[Fact]
	public async Task MoveAndDeleteMessage()
	{
		string id = server.Deliver("inbox", Mime("Old news", "frank@example.com", "..."));
		using var client = await LoggedIn();

		var moved = await client.MoveMessageAsync(new GraphMessageId(id), new GraphFolderId("archive"));
		Assert.Equal(server.FolderId("archive"), moved.FolderId.Id);
		Assert.Empty(server.Subjects("inbox"));
		Assert.Equal(new[] { "Old news" }, server.Subjects("archive"));

		await client.DeleteMessageAsync(moved.Id, false);
		Assert.Equal(new[] { "Old news" }, server.Subjects("deleteditems"));
		string other = server.Deliver("inbox", Mime("Spam", "spam@example.com", "..."));
		await client.DeleteMessageAsync(new GraphMessageId(other), true);
		Assert.Empty(server.Subjects("inbox"));
		Assert.Equal(new[] { "Old news" }, server.Subjects("deleteditems"));
	}

	[Fact]
	public async Task GetAndAddAttachment()
	{
		byte[] blob = Enumerable.Range(0, 700).Select(i => (byte)(i * 7)).ToArray();
		string id = server.Deliver("inbox", Mime("With a file", "gina@example.com", "See the file.", "data.bin", blob));
		using var client = await LoggedIn();

		var info = await client.GetMessageInfoAsync(new GraphMessageId(id), new GraphMessageInfoOptions(GraphMessageFields.Info | GraphMessageFields.AttachmentInfo));
		var attachmentInfo = Assert.Single(info.Attachments);
		Assert.Equal("data.bin", attachmentInfo.Name);
		var attachment = await client.GetMessageAttachmentAsync(attachmentInfo.Id);
		Assert.Equal("data.bin", attachment.FileName);
		Assert.Equal(blob, ((MemoryStream)attachment.GetContentStream()).ToArray());

		var added = await client.AddAttachmentAsync(new GraphMessageId(id), new MemoryStream(Encoding.UTF8.GetBytes("notes")), new GraphAddAttachmentOptions("notes.txt") { ContentType = "text/plain" });
		Assert.Equal("notes.txt", added.Name);
		var mail = await client.GetMailMessageAsync(new GraphMessageId(id));
		Assert.Equal(new[] { "data.bin", "notes.txt" }, mail.Attachments.Select(a => a.FileName));

		// files added from paths with one shared options object without a name: each keeps its own file name
		string folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(folder, "a.txt"), "first");
		File.WriteAllText(Path.Combine(folder, "b.txt"), "second");
		var shared = new GraphAddAttachmentOptions(null);
		Assert.Equal("a.txt", (await client.AddAttachmentAsync(new GraphMessageId(id), Path.Combine(folder, "a.txt"), shared)).Name);
		Assert.Equal("b.txt", (await client.AddAttachmentAsync(new GraphMessageId(id), Path.Combine(folder, "b.txt"), shared)).Name);
		Directory.Delete(folder, true);
	}
}

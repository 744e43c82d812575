using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex.Mail;
using Rebex.Mime.Headers;
using Rebex.Net;
using Stubs.Ews;
using Xunit;

namespace Tests.Part042;

// The Ews client against the EWS stand-in (stubs/Ews) on 127.0.0.1. The client's constructor checks the Ews
// product's licence first; no licence is given here, so the jobs are tried behind that check: the test does what
// the constructor does after it (Initialize).
public class EwsTests : IDisposable
{
	private const string User = "alice";
	private const string Password = "secret";
	private const string Owner = "alice@example.org";
	private readonly EwsServer server = new EwsServer(User, Password, Owner);

	public void Dispose() => server.Dispose();

	private static Ews BehindLicenceCheck()
	{
		var client = (Ews)RuntimeHelpers.GetUninitializedObject(typeof(Ews));
		typeof(Ews).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, null);
		return client;
	}

	private Ews LoggedIn()
	{
		var client = BehindLicenceCheck();
		client.Connect("127.0.0.1", server.Port, SslMode.None);
		client.Login(User, Password);
		return client;
	}

	private static MailMessage Mail(string subject, string to = "bob@example.org", string body = "Hello.")
	{
		var mail = new MailMessage();
		mail.From.Add(new MailAddress(Owner));
		mail.To.Add(new MailAddress(to));
		mail.Subject = subject;
		mail.BodyText = body;
		return mail;
	}

	private static byte[] Mime(MailMessage mail)
	{
		var saved = new MemoryStream();
		mail.Save(saved, MailFormat.Mime);
		return saved.ToArray();
	}

	[Fact]
	public void ClientIsRefusedWithoutLicence()
	{
		var refused = Assert.Throws<przdo.syofb>(() => new Ews());
		Assert.Equal(przdo.syofb.fcmdz("Ews").Message, refused.Message);
	}

	[Fact]
	public void ConnectAndLogin()
	{
		using var client = LoggedIn();
		Assert.True(client.IsAuthenticated);
		Assert.Equal(User, client.UserName);
	}

	[Fact]
	public void WrongPasswordIsRefusedWithEwsException()
	{
		using var client = BehindLicenceCheck();
		client.Connect("127.0.0.1", server.Port, SslMode.None);
		var refused = Assert.Throws<EwsException>(() => client.Login(User, "wrong"));
		Assert.Equal(System.Net.HttpStatusCode.Unauthorized, refused.HttpStatus);
		Assert.False(client.IsAuthenticated);
	}

	[Fact]
	public void FolderInfoAndList()
	{
		using var client = LoggedIn();
		server.Deliver("inbox", Mime(Mail("unread", Owner)));
		var inbox = client.GetFolderInfo(EwsFolderId.Inbox);
		Assert.Equal("Inbox", inbox.Name);
		Assert.Equal(1, inbox.ItemsUnread);

		client.CreateFolder(EwsFolderId.Inbox, "Projects");
		var deep = client.GetFolderList(EwsFolderId.Root, EwsTraversalScope.Deep).Select(f => f.Name).ToList();
		Assert.Contains("Sent Items", deep);
		Assert.Contains("Inbox/Projects", deep);
		Assert.DoesNotContain("Inbox/Projects", client.GetFolderList(EwsFolderId.Root, EwsTraversalScope.Shallow).Select(f => f.Name));
	}

	[Fact]
	public void UpdatedFoldersSinceASyncState()
	{
		using var client = LoggedIn();
		var first = client.GetUpdatedFolders(EwsFolderId.Root, null);
		Assert.Contains("Inbox", first.Created.Select(f => f.Name));

		var created = client.CreateFolder(EwsFolderId.Root, "Later");
		var next = client.GetUpdatedFolders(EwsFolderId.Root, first.Checkpoint);
		Assert.Equal(new[] { "Later" }, next.Created.Select(f => f.Name));
		client.DeleteFolder(created);
		Assert.Equal(new[] { created }, client.GetUpdatedFolders(EwsFolderId.Root, next.Checkpoint).Deleted);
	}

	[Fact]
	public void CreateMoveCopyEmptyAndDeleteFolders()
	{
		using var client = LoggedIn();
		var projects = client.CreateFolder(EwsFolderId.Inbox, "Projects");
		var archive = client.CreateFolder(EwsFolderId.Root, "Archive");
		Assert.Throws<EwsException>(() => client.CreateFolder(EwsFolderId.Inbox, "Projects"));

		projects = client.MoveFolder(projects, archive);
		Assert.Equal(new[] { "Projects" }, server.FolderNames(archive.Value));
		Assert.Empty(server.FolderNames("inbox"));

		var copy = client.CopyFolder(projects, EwsFolderId.Inbox);
		Assert.Equal(new[] { "Projects" }, server.FolderNames("inbox"));
		client.UploadMessage(copy, Mail("kept in the copy"));
		client.CreateFolder(copy, "Sub");
		client.DeleteFolderContent(copy, EwsDeleteScope.ItemsOnly);
		Assert.Empty(server.Subjects(copy.Value));
		Assert.Equal(new[] { "Sub" }, server.FolderNames(copy.Value));

		client.DeleteFolder(archive);
		Assert.DoesNotContain("Archive", server.FolderNames("root"));
		var gone = Assert.Throws<EwsException>(() => client.GetFolderInfo(archive));
		Assert.Equal("ErrorFolderNotFound", gone.ProtocolCode);
	}

	[Fact]
	public void UploadAMessageAndListIt()
	{
		using var client = LoggedIn();
		var id = client.UploadMessage(EwsFolderId.Inbox, Mail("Quarterly report"));
		var list = client.GetMessageList(EwsFolderId.Inbox);
		var listed = Assert.Single(list);
		Assert.Equal(id, listed.Id);
		Assert.Equal("Quarterly report", listed.Subject);
		Assert.Equal(Owner, listed.From);
		Assert.Equal(id, client.GetMessageItemId(EwsFolderId.Inbox, listed));
	}

	[Fact]
	public void SearchBySubject()
	{
		using var client = LoggedIn();
		client.UploadMessage(EwsFolderId.Inbox, Mail("Quarterly report"));
		client.UploadMessage(EwsFolderId.Inbox, Mail("Lunch"));
		var found = client.Search(EwsFolderId.Inbox, EwsSearchParameter.Subject("REPORT"));
		Assert.Equal(new[] { "Quarterly report" }, found.Select(m => m.Subject));
		Assert.Empty(client.Search(EwsFolderId.Inbox, EwsSearchParameter.Subject("report"), EwsSearchParameter.Body("no such text")));
	}

	[Fact]
	public void GetAMessageAsMime()
	{
		using var client = LoggedIn();
		string id = server.Deliver("inbox", Mime(Mail("Delivered", Owner, "Body of the delivered message.")));
		var mime = client.GetMimeMessage(new EwsItemId(id));
		Assert.Equal("Delivered", mime.Subject);
		var mail = client.GetMailMessage(new EwsItemId(id));
		Assert.Contains("Body of the delivered message.", mail.BodyText);
	}

	[Fact]
	public void SentMessageLandsInSentItems()
	{
		using var client = LoggedIn();
		client.SendMessage(Mail("To myself", Owner));
		Assert.Equal(new[] { "To myself" }, server.Subjects("sentitems"));
		Assert.Equal(new[] { "To myself" }, server.Subjects("inbox"));
	}

	[Fact]
	public void MoveCopyAndDeleteAnItem()
	{
		using var client = LoggedIn();
		var id = client.UploadMessage(EwsFolderId.Inbox, Mail("Movable"));
		var moved = client.MoveItem(id, EwsFolderId.Drafts);
		Assert.Empty(server.Subjects("inbox"));
		var copy = client.CopyItem(moved, EwsFolderId.Inbox);
		Assert.Equal(new[] { "Movable" }, server.Subjects("inbox"));
		Assert.NotEqual(moved, copy);

		client.DeleteItem(moved);
		Assert.Empty(server.Subjects("drafts"));
		Assert.Equal(new[] { "Movable" }, server.Subjects("deleteditems"));
		client.DeleteItem(copy, EwsDeleteMode.Permanent);
		Assert.Empty(server.Subjects("inbox"));
		Assert.Equal("ErrorItemNotFound", Assert.Throws<EwsException>(() => client.GetMimeMessage(copy)).ProtocolCode);
	}

	[Fact]
	public void AddGetAndDeleteAttachments()
	{
		using var client = LoggedIn();
		var id = client.UploadMessage(EwsFolderId.Drafts, Mail("With attachments"));
		var data = Encoding.UTF8.GetBytes("attached data");
		var fileId = client.AddAttachment(id, "data.txt", new MemoryStream(data), "text/plain");
		client.AddAttachment(id, Mail("Forwarded"));

		var info = client.GetMessageInfo(id);
		Assert.True(info.HasAttachments);
		Assert.Equal(new[] { "data.txt", "Forwarded" }, info.Attachments.Select(a => a.Name));

		var file = client.GetAttachment(fileId);
		Assert.Equal("data.txt", file.FileName);
		var content = new MemoryStream();
		file.GetContentStream().CopyTo(content);
		Assert.Equal(data, content.ToArray());
		Assert.Equal("message/rfc822", client.GetAttachment(info.Attachments[1].Id).MediaType);

		client.DeleteAttachment(fileId);
		Assert.Equal(new[] { "Forwarded" }, client.GetMessageInfo(id).Attachments.Select(a => a.Name));
	}

	[Fact]
	public void ResolveAName()
	{
		using var client = LoggedIn();
		server.AddDirectoryEntry("Bob Builder", "bob@example.org");
		var names = client.ResolveNames("bob");
		var bob = Assert.Single(names);
		Assert.Equal("bob@example.org", bob.Address);
		Assert.Empty(client.ResolveNames("nobody"));
	}
}

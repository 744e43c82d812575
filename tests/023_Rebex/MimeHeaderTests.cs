using System.IO;
using System.Linq;
using System.Text;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Xunit;

namespace Tests.Part023;

// A header read from a file is written back as its own text only while its value is unchanged.
public class MimeHeaderTests
{
	[Fact]
	public void RecipientsAddedToALoadedMessageAreSaved()
	{
		const string text =
			"From: jiri@example.org\r\n" +
			"Reply-To: jiri@example.org (Jiri)\r\n" +
			"To: bob@example.net (Bob)\r\n" +
			"Subject: loaded\r\n" +
			"\r\n" +
			"body\r\n";
		var mail = new MailMessage();
		mail.Load(new MemoryStream(Encoding.ASCII.GetBytes(text)));
		mail.To.Add(new MailAddress("jane@example.com"));
		mail.CC.Add(new MailAddress("carol@example.com"));

		var saved = new MemoryStream();
		mail.Save(saved, MailFormat.Mime);
		var again = new MailMessage();
		again.Load(new MemoryStream(saved.ToArray()));

		Assert.Equal(new[] { "bob@example.net", "jane@example.com" }, again.To.Select(a => a.Address));
		Assert.Equal(new[] { "carol@example.com" }, again.CC.Select(a => a.Address));
		// an unchanged header keeps the text it was read as
		Assert.Contains("Reply-To: jiri@example.org (Jiri)\r\n", Encoding.ASCII.GetString(saved.ToArray()));
	}
}

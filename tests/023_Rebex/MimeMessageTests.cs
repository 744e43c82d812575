using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Xunit;

namespace Tests.Part023;

public class MimeMessageTests
{
	// A message as another writer makes it: multipart/mixed holding multipart/alternative and a base64
	// attachment with an RFC 2231 file name, encoded words in the subject and the addresses, folded headers.
	private const string Received =
		"From: =?utf-8?B?SmnFmcOtIE5vdsOhaw==?= <jiri@example.org>\r\n" +
		"To: \"Doe, Jane\" <jane@example.com>,\r\n bob@example.net (Bob),\r\n Team: carol@example.com, dave@example.com;\r\n" +
		"Subject: =?iso-8859-1?Q?Caf=E9_menu?= =?utf-8?B?IOKCrDU=?=\r\n" +
		"Date: Tue, 8 Dec 2026 17:30:05 +0100\r\n" +
		"Message-ID: <abc.123@mail.example.org>\r\n" +
		"MIME-Version: 1.0\r\n" +
		"Content-Type: multipart/mixed; boundary=\"outer\"\r\n" +
		"\r\n" +
		"preamble\r\n" +
		"--outer\r\n" +
		"Content-Type: multipart/alternative; boundary=inner\r\n" +
		"\r\n" +
		"--inner\r\n" +
		"Content-Type: text/plain; charset=iso-8859-1\r\n" +
		"Content-Transfer-Encoding: quoted-printable\r\n" +
		"\r\n" +
		"Caf=E9 au lait, a line that is long enough to be broken by the writer at se=\r\n" +
		"venty-six.\r\n" +
		"--inner\r\n" +
		"Content-Type: text/html; charset=utf-8\r\n" +
		"\r\n" +
		"<p>Caf\u00e9</p>\r\n" +
		"--inner--\r\n" +
		"--outer\r\n" +
		"Content-Type: application/octet-stream\r\n" +
		"Content-Disposition: attachment;\r\n filename*=utf-8''%C5%BElu%C5%A5ou%C4%8Dk%C3%BD.bin\r\n" +
		"Content-Transfer-Encoding: base64\r\n" +
		"\r\n" +
		"AAECAwQF/w==\r\n" +
		"--outer--\r\n";

	internal static string RunPython(string script, byte[] input)
	{
		var start = new ProcessStartInfo("python3") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
		start.ArgumentList.Add("-c");
		start.ArgumentList.Add(script);
		start.StandardOutputEncoding = Encoding.UTF8;
		using var p = Process.Start(start);
		p.StandardInput.BaseStream.Write(input);
		p.StandardInput.Close();
		string output = p.StandardOutput.ReadToEnd();
		string error = p.StandardError.ReadToEnd();
		p.WaitForExit();
		Assert.True(p.ExitCode == 0, error);
		return output.Replace("\r\n", "\n");
	}

	// Python's email package reads what the message model wrote: headers decoded, the parts' tree, their content.
	internal const string PythonReader =
		"import sys, email, email.policy\n" +
		"m = email.message_from_binary_file(sys.stdin.buffer, policy=email.policy.default)\n" +
		"print('From:', m['From']); print('To:', m['To']); print('Cc:', m['Cc']); print('Subject:', m['Subject'])\n" +
		"for p in m.walk():\n" +
		"  c = p.get_content() if not p.is_multipart() else ''\n" +
		"  print('PART', p.get_content_type(), p.get_filename(), repr(c) if isinstance(c, str) else c.hex())\n";

	[Fact]
	public void MessageOfAnotherWriterIsParsed()
	{
		var m = new MimeMessage();
		m.Load(new MemoryStream(Encoding.UTF8.GetBytes(Received)));

		Assert.Equal("Caf\u00e9 menu \u20ac5", m.Subject);
		Assert.Equal("Ji\u0159\u00ed Nov\u00e1k", m.From[0].DisplayName);
		Assert.Equal("jiri@example.org", m.From[0].Address);
		Assert.Equal(new[] { "jane@example.com", "bob@example.net", "carol@example.com", "dave@example.com" }, m.To.Select(a => a.Address));
		Assert.Equal("Doe, Jane", m.To[0].DisplayName);
		Assert.Equal("Bob", m.To[1].DisplayName);
		Assert.Equal(new DateTime(2026, 12, 8, 16, 30, 5, DateTimeKind.Utc), m.Date.UniversalTime);
		Assert.Equal(TimeSpan.FromHours(1), m.Date.TimeZone);
		Assert.Equal("abc.123@mail.example.org", m.MessageId.Id);

		Assert.True(m.IsMultipart);
		Assert.Equal(2, m.Parts.Count);
		var alternative = m.Parts[0];
		Assert.Equal("multipart/alternative", alternative.ContentType.MediaType);
		Assert.Equal("Caf\u00e9 au lait, a line that is long enough to be broken by the writer at seventy-six.", alternative.Parts[0].ContentString.TrimEnd());
		Assert.Equal("<p>Caf\u00e9</p>", alternative.Parts[1].ContentString.TrimEnd());
		var attachment = m.Parts[1];
		Assert.Equal("\u017elu\u0165ou\u010dk\u00fd.bin", attachment.Name);
		var data = new MemoryStream();
		attachment.GetContentStream().CopyTo(data);
		Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 255 }, data.ToArray());
	}

	[Fact]
	public void BuiltMessageIsReadByPythonEmail()
	{
		var mail = new MailMessage();
		mail.From.Add(new MailAddress("jiri@example.org", "Ji\u0159\u00ed Nov\u00e1k"));
		mail.To.Add("\"Doe, Jane\" <jane@example.com>");
		mail.CC.Add(new MailAddress("bob@example.net"));
		mail.Subject = "Caf\u00e9 menu \u20ac5 and a subject long enough to be folded over more than one line of the header";
		mail.BodyText = "Caf\u00e9 au lait\r\n" + new string('x', 200);
		mail.BodyHtml = "<p>Caf\u00e9</p>";
		byte[] blob = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
		mail.Attachments.Add(new Attachment(new MemoryStream(blob), "\u017elu\u0165ou\u010dk\u00fd k\u016f\u0148.bin"));

		var saved = new MemoryStream();
		mail.Save(saved, MailFormat.Mime);
		string read = RunPython(PythonReader, saved.ToArray());

		Assert.Contains("From: Ji\u0159\u00ed Nov\u00e1k <jiri@example.org>\n", read);
		Assert.Contains("To: \"Doe, Jane\" <jane@example.com>\n", read);
		Assert.Contains("Cc: bob@example.net\n", read);
		Assert.Contains("Subject: " + mail.Subject + "\n", read);
		Assert.Contains("PART multipart/mixed", read);
		Assert.Contains("PART multipart/alternative", read);
		Assert.Contains("PART text/plain None 'Caf\u00e9 au lait\\n" + new string('x', 200) + "'", read);
		Assert.Contains("PART text/html None '<p>Caf\u00e9</p>'", read);
		Assert.Contains("PART application/octet-stream \u017elu\u0165ou\u010dk\u00fd k\u016f\u0148.bin " + Convert.ToHexString(blob).ToLowerInvariant(), read);

		// and the model reads its own output back
		var again = new MailMessage();
		again.Load(new MemoryStream(saved.ToArray()));
		Assert.Equal(mail.Subject, again.Subject);
		Assert.Equal("Caf\u00e9 au lait\r\n" + new string('x', 200), again.BodyText);
		Assert.Equal(blob, ((MemoryStream)again.Attachments[0].GetContentStream()).ToArray());
	}

	// What the jobs meet in mail of old or careless writers: an RFC 822 date (two-digit year, named zone), a line
	// that is no header, a content type that cannot be read, a multipart without its closing delimiter.
	[Fact]
	public void DamagedMessageIsStillRead()
	{
		const string text =
			"Date: 8 Dec 96 17:30 EST\r\n" +
			"this line is no header\r\n" +
			"Subject: old\r\n" +
			"Content-Type: multipart/mixed; boundary=b\r\n" +
			"\r\n" +
			"--b\r\n" +
			"Content-Type: nonsense\r\n" +
			"\r\n" +
			"first\r\n" +
			"--b\r\n" +
			"\r\n" +
			"second, cut off\r\n";
		var m = new MimeMessage();
		m.Load(new MemoryStream(Encoding.ASCII.GetBytes(text)));

		Assert.Equal(new DateTime(1996, 12, 8, 22, 30, 0, DateTimeKind.Utc), m.Date.UniversalTime);
		Assert.Equal("old", m.Subject);
		Assert.Equal(2, m.Parts.Count);
		Assert.Equal("text/plain", m.Parts[0].ContentType.MediaType);
		Assert.Equal("first", m.Parts[0].ContentString);
		Assert.Equal("second, cut off\r\n", m.Parts[1].ContentString);
	}
}

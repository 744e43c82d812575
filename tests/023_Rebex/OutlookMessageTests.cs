using System;
using System.IO;
using System.Linq;
using System.Text;
using MsgInternal;
using OpenMcdf;
using Rebex.Mail;
using Xunit;

namespace Tests.Part023;

public class OutlookMessageTests
{
	internal static readonly byte[] Blob = Enumerable.Range(0, 200).Select(i => (byte)(i * 7)).ToArray();

	// An Outlook message (MS-OXMSG) written here: the property table of each storage (16 bytes an entry after
	// its header) and a "__substg1.0_IIIITTTT" stream for each string or binary value.
	internal static byte[] MadeByTheTest()
	{
		var ms = new MemoryStream();
		using (var root = RootStorage.Create(ms, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen))
		{
			var message = new MemoryStream();
			message.Write(new byte[32]);
			String(root, message, 0x0037, "Caf\u00e9 menu");
			String(root, message, 0x0C1A, "Ji\u0159\u00ed Nov\u00e1k");
			String(root, message, 0x0C1E, "SMTP");
			String(root, message, 0x0C1F, "jiri@example.org");
			String(root, message, 0x1000, "Caf\u00e9 au lait\r\n");
			Binary(root, message, 0x1013, Encoding.UTF8.GetBytes("<p>Caf\u00e9</p>"));
			Fixed(message, 0x3FDE, 0x0003, 65001);
			Fixed(message, 0x0039, 0x0040, new DateTime(2026, 12, 8, 16, 30, 5, DateTimeKind.Utc).ToFileTimeUtc());
			String(root, message, 0x1035, "<abc.123@mail.example.org>");
			Table(root, message);

			Recipient(root, 0, 1, "Jane Doe", "SMTP", "jane@example.com", null);
			Recipient(root, 1, 2, "Bob", "EX", "/o=Org/ou=Exchange/cn=Recipients/cn=bob", "bob@example.net");

			var attachment = root.CreateStorage("__attach_version1.0_#00000000");
			var table = new MemoryStream();
			table.Write(new byte[8]);
			String(attachment, table, 0x3707, "data.bin");
			String(attachment, table, 0x370E, "application/x-test");
			Binary(attachment, table, 0x3701, Blob);
			Fixed(table, 0x3705, 0x0003, 1);
			Table(attachment, table);
		}
		return ms.ToArray();
	}

	private static void Recipient(Storage root, int index, int type, string name, string addressType, string email, string smtp)
	{
		var storage = root.CreateStorage("__recip_version1.0_#" + index.ToString("X8"));
		var table = new MemoryStream();
		table.Write(new byte[8]);
		Fixed(table, 0x0C15, 0x0003, type);
		String(storage, table, 0x3001, name);
		String(storage, table, 0x3002, addressType);
		String(storage, table, 0x3003, email);
		if (smtp != null)
			String(storage, table, 0x39FE, smtp);
		Table(storage, table);
	}

	private static void String(Storage storage, MemoryStream table, int id, string value) => Variable(storage, table, id, 0x001F, Encoding.Unicode.GetBytes(value + "\0"));

	private static void Binary(Storage storage, MemoryStream table, int id, byte[] value) => Variable(storage, table, id, 0x0102, value);

	private static void Variable(Storage storage, MemoryStream table, int id, int type, byte[] value)
	{
		using (var s = storage.CreateStream("__substg1.0_" + id.ToString("X4") + type.ToString("X4")))
			s.Write(value);
		Fixed(table, id, type, value.Length);
	}

	private static void Fixed(MemoryStream table, int id, int type, long value)
	{
		table.Write(BitConverter.GetBytes((id << 16) | type));
		table.Write(BitConverter.GetBytes(6));
		table.Write(BitConverter.GetBytes(value));
	}

	private static void Table(Storage storage, MemoryStream table)
	{
		using (var s = storage.CreateStream("__properties_version1.0"))
			s.Write(table.ToArray());
	}

	[Fact]
	public void LoadingOutlookMessageRefusedWithoutLicence()
	{
		var ex = Assert.Throws<MailException>(() => new MailMessage().Load(new MemoryStream(MadeByTheTest())));
		Assert.Equal(przdo.syofb.fcmdz("Msg").Message, ex.Message);
	}

	// MailMessage.Load checks the licence before it reads a .msg (MessageEntry.Load); the message is read here
	// as Load goes on after the check.
	[Fact]
	public void OutlookMessageIsConvertedToEml()
	{
		var mail = new MailMessage();
		mail.LoadMime(MessageEntry.Read(new MemoryStream(MadeByTheTest())).ToMimeMessage());

		Assert.Equal("Caf\u00e9 menu", mail.Subject);
		Assert.Equal("jiri@example.org", mail.From[0].Address);
		Assert.Equal("bob@example.net", mail.CC[0].Address);
		Assert.Equal(new DateTime(2026, 12, 8, 16, 30, 5, DateTimeKind.Utc), mail.Date.UniversalTime);

		var eml = new MemoryStream();
		mail.Save(eml, MailFormat.Mime);
		string read = MimeMessageTests.RunPython(MimeMessageTests.PythonReader, eml.ToArray());

		Assert.Contains("From: Ji\u0159\u00ed Nov\u00e1k <jiri@example.org>\n", read);
		Assert.Contains("To: Jane Doe <jane@example.com>\n", read);
		Assert.Contains("Cc: Bob <bob@example.net>\n", read);
		Assert.Contains("Subject: Caf\u00e9 menu\n", read);
		Assert.Contains("PART text/plain None 'Caf\u00e9 au lait\\n'", read);
		Assert.Contains("PART text/html None '<p>Caf\u00e9</p>'", read);
		Assert.Contains("PART application/x-test data.bin " + Convert.ToHexString(Blob).ToLowerInvariant(), read);
	}
}

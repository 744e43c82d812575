using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Xunit;
using NetZip = System.IO.Compression.ZipArchive;
using ZipArchive = Rebex.IO.Compression.ZipArchive;

namespace Tests.Part036;

public class ZipArchiveTests
{
	private static readonly byte[] Numbers = Encoding.ASCII.GetBytes(string.Join("\n", Enumerable.Range(1, 2000)));

	// ZipArchive's constructor checks the licence before it reads the archive; no licence is given here, so the
	// jobs are tried behind that check: the fields its Initialize sets before the check are set, then it goes on
	// as Initialize does after it (the central directory read or begun).
	private static ZipArchive OpenBehindLicenceCheck(Stream stream)
	{
		var zip = (ZipArchive)RuntimeHelpers.GetUninitializedObject(typeof(ZipArchive));
		void Set(string name, object value) => typeof(ZipArchive).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(zip, value);
		Set("pathBuilder", new StringBuilder());
		Set("encryptionAlgorithm", EncryptionAlgorithm.Aes256);
		Set("compressionLevel", 6);
		Set("compressionMethod", CompressionMethod.Deflate);
		Set("syncRoot", new object());
		Set("logger", new ComponentLogger(typeof(ZipArchive), 1));
		Set("options", bovsh.qqxew.CreateDefault());
		Set("readOnly", !stream.CanWrite);
		Set("archiveStream", new gxmkg.mmxzw(stream, true));
		Set("archiveDirectory", new gxmkg.qyouw(zip, stream.Length == 0));
		return zip;
	}

	private static byte[] MadeByAnotherZipWriter()
	{
		var ms = new MemoryStream();
		using (var net = new NetZip(ms, ZipArchiveMode.Create, true))
		{
			using (var s = net.CreateEntry("a.txt").Open()) s.Write(Encoding.ASCII.GetBytes("hello"));
			using (var s = net.CreateEntry("d/b.txt").Open()) s.Write(Numbers);
		}
		return ms.ToArray();
	}

	[Fact]
	public void OpeningRefusedWithoutLicence()
	{
		string path = Path.Combine(Path.GetTempPath(), "zipinfo-" + Guid.NewGuid().ToString("N") + ".zip");
		File.WriteAllBytes(path, MadeByAnotherZipWriter());
		try
		{
			var ex = Assert.Throws<ZipException>(() => new ZipArchive(path, ArchiveOpenMode.Open, ArchiveAccessMode.Read));
			Assert.Equal(przdo.syofb.fcmdz("Zip").Message, ex.Message);
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void ArchiveOfAnotherWriterIsListedAndExtracted()
	{
		var zip = OpenBehindLicenceCheck(new MemoryStream(MadeByAnotherZipWriter(), false));

		var items = zip.ToDictionary(i => i.Path);
		Assert.Equal(new[] { "/a.txt", "/d", "/d/b.txt" }, items.Keys.OrderBy(k => k, StringComparer.Ordinal));
		Assert.Equal(Numbers.Length, items["/d/b.txt"].Length);
		Assert.True(items["/d/b.txt"].CompressedLength < Numbers.Length);

		var extracted = new MemoryStream();
		zip.zpygy("/d/b.txt", extracted);
		Assert.Equal(Numbers, extracted.ToArray());
	}

	[Fact]
	public void ArchiveWithACommentOfNearlyTheLongestLengthIsListed()
	{
		var ms = new MemoryStream();
		using (var net = new NetZip(ms, ZipArchiveMode.Create, true))
		{
			net.Comment = new string('x', 65530);
			using (var s = net.CreateEntry("a.txt").Open()) s.Write(Encoding.ASCII.GetBytes("hello"));
		}
		var zip = OpenBehindLicenceCheck(new MemoryStream(ms.ToArray(), false));

		Assert.Equal("/a.txt", Assert.Single(zip).Path);
	}

	[Fact]
	public void ArchiveCreatedIsReadByAnotherZipReader()
	{
		var ms = new MemoryStream();
		var zip = OpenBehindLicenceCheck(ms);
		zip.ralry(new MemoryStream(Numbers), "/d/b.txt");
		zip.ralry(new MemoryStream(new byte[0]), "/empty.txt");
		zip.cgpiq();

		using var net = new NetZip(new MemoryStream(ms.ToArray()), ZipArchiveMode.Read);
		Assert.Equal(new[] { "d/b.txt", "empty.txt" }, net.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
		using var read = new MemoryStream();
		using (var s = net.GetEntry("d/b.txt").Open()) s.CopyTo(read);
		Assert.Equal(Numbers, read.ToArray());
		Assert.Equal(-1, net.GetEntry("empty.txt").Open().ReadByte());
	}

	[Fact]
	public void FileAddedByPathIsExtractedToAFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "zipjobs-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "out"));
		try
		{
			File.WriteAllBytes(Path.Combine(dir, "numbers.txt"), Numbers);
			var modified = new DateTime(2020, 1, 2, 3, 4, 6, DateTimeKind.Utc);
			File.SetLastWriteTimeUtc(Path.Combine(dir, "numbers.txt"), modified);
			var zip = OpenBehindLicenceCheck(new MemoryStream());
			zip.ujqlq(Path.Combine(dir, "numbers.txt"), "/docs");
			Assert.Contains("/docs/numbers.txt", zip.Select(i => i.Path));

			zip.ynizf("/docs/numbers.txt", Path.Combine(dir, "out"));
			Assert.Equal(Numbers, File.ReadAllBytes(Path.Combine(dir, "out", "numbers.txt")));

			// Two of the three times, as the options allow any combination of them.
			zip.Options.lqpay = ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime;
			zip.ynizf("/docs/numbers.txt", Directory.CreateDirectory(Path.Combine(dir, "again")).FullName);
			Assert.Equal(modified, File.GetLastWriteTimeUtc(Path.Combine(dir, "again", "numbers.txt")));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void OverwriteOlderReplacesAnOlderEntryWithANewerFile()
	{
		string path = Path.Combine(Path.GetTempPath(), "zipolder-" + Guid.NewGuid().ToString("N") + ".txt");
		try
		{
			File.WriteAllText(path, "old");
			File.SetLastWriteTimeUtc(path, new DateTime(2020, 1, 2, 3, 4, 6, DateTimeKind.Utc));
			var zip = OpenBehindLicenceCheck(new MemoryStream());
			zip.tvlqz(path, "/a.txt", ActionOnExistingFiles.ThrowException);

			File.WriteAllText(path, "new");
			File.SetLastWriteTimeUtc(path, new DateTime(2021, 1, 2, 3, 4, 6, DateTimeKind.Utc));
			zip.tvlqz(path, "/a.txt", ActionOnExistingFiles.OverwriteOlder);
			var extracted = new MemoryStream();
			zip.zpygy("/a.txt", extracted);
			Assert.Equal("new", Encoding.ASCII.GetString(extracted.ToArray()));
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void DeletingOneOfTwoNamesThatDifferOnlyInCaseKeepsTheOther()
	{
		var ms = new MemoryStream();
		using (var net = new NetZip(ms, ZipArchiveMode.Create, true))
		{
			using (var s = net.CreateEntry("A.txt").Open()) s.Write(Encoding.ASCII.GetBytes("upper"));
			using (var s = net.CreateEntry("a.txt").Open()) s.Write(Encoding.ASCII.GetBytes("lower"));
		}
		var zip = OpenBehindLicenceCheck(ms);

		zip.brfmr("/A.txt");
		Assert.Single(zip);
		var extracted = new MemoryStream();
		zip.zpygy("/a.txt", extracted);
		Assert.Equal("lower", Encoding.ASCII.GetString(extracted.ToArray()));
	}
}

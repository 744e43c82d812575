using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Security.Cryptography;
using Rebex.Licensor;
using Rebex.Security.Cryptography.Pkcs;
using Xunit;

namespace Tests.Part051;

// The reader and writer of signed BSON data files, with keys made here for the test alone (no licence of any product).
public class LicenseReaderTests
{
	public class Data
	{
		public string Name { get; set; }
		public Version Version { get; set; }
	}

	private static PrivateKeyInfo NewKey()
	{
		using var rsa = RSA.Create(2048);
		return new PrivateKeyInfo(rsa.ExportParameters(true));
	}

	private static readonly PrivateKeyInfo Signer = NewKey();

	private static string Written(params string[] comments)
	{
		using var writer = new LicenseWriter(Signer, LicenseKey.GetDefaultParameters());
		return writer.WriteToString(new Data { Name = "test data", Version = new Version(1, 2, 3) }, comments);
	}

	[Fact]
	public void SignedDataIsReadBack()
	{
		string text = Written("first line\nsecond line");
		Assert.StartsWith("# first line" + Environment.NewLine + "# second line" + Environment.NewLine + ">>", text);

		var data = new LicenseReader(new LicenseKey(NewKey().GetPublicKey()), new LicenseKey(Signer.GetPublicKey())).Read<Data>(new StringReader(text), out LicenseKey key);
		Assert.Equal("test data", data.Name);
		Assert.Equal(new Version(1, 2, 3), data.Version);
		Assert.Equal(Signer.GetPublicKey().ToBytes(), key.PublicKey.ToBytes());
	}

	[Fact]
	public void AFileWhoseSignatureDoesNotVerifyIsRefused()
	{
		string text = Written();
		Assert.Throws<ValidationException>(() => new LicenseReader(new LicenseKey(NewKey().GetPublicKey())).Read<Data>(text));

		string[] blocks = text.Split(">>");
		byte[] data = Convert.FromBase64String(blocks[1].Replace(Environment.NewLine, ""));
		data[data.Length - 5] ^= 1;
		string tampered = ">>" + Environment.NewLine + Convert.ToBase64String(data) + Environment.NewLine + ">>" + blocks[2];
		Assert.Throws<ValidationException>(() => new LicenseReader(new LicenseKey(Signer.GetPublicKey())).Read<Data>(tampered));
	}

	[Fact]
	public void AFileWithoutTwoBlocksIsRefused()
	{
		Assert.Throws<FormatException>(() => new LicenseReader(new LicenseKey(Signer.GetPublicKey())).Read<Data>(">>" + Convert.ToBase64String(new byte[] { 1, 2 })));
	}
}

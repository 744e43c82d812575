using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex.Security;
using tvxml;
using Xunit;

namespace Tests.Part020;

public class FileEncryptionTests : IDisposable
{
	private readonly string folder = Directory.CreateTempSubdirectory("fileenc-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	private static byte[] Data(int length)
	{
		var data = new byte[length];
		new Random(length).NextBytes(data);
		return data;
	}

	private static FileEncryption WithPassword(string password)
	{
		var encryption = new FileEncryption();
		encryption.SetPassword(password);
		return encryption;
	}

	[Fact]
	public void FileEncryptedAndDecryptedBackFromPaths()
	{
		string plain = Path.Combine(folder, "plain.bin"), encrypted = Path.Combine(folder, "plain.enc"), back = Path.Combine(folder, "back.bin");
		byte[] data = Data(200000);
		File.WriteAllBytes(plain, data);

		WithPassword("secret").EncryptFile(plain, encrypted);
		byte[] cipher = File.ReadAllBytes(encrypted);
		Assert.DoesNotContain(Encoding.ASCII.GetString(data, 1000, 64), Encoding.ASCII.GetString(cipher));

		WithPassword("secret").DecryptFile(encrypted, back);
		Assert.Equal(data, File.ReadAllBytes(back));
	}

	[Fact]
	public void WrongPasswordIsRefused()
	{
		string plain = Path.Combine(folder, "plain.txt"), encrypted = Path.Combine(folder, "plain.enc");
		File.WriteAllText(plain, "attack at dawn");
		WithPassword("secret").EncryptFile(plain, encrypted);

		var ex = Assert.Throws<CryptographicException>(() => WithPassword("guess").DecryptFile(encrypted, Path.Combine(folder, "out.txt")));
		Assert.Equal("Invalid password or corrupt stream.", ex.Message);
	}

	[Fact]
	public void ExistingTargetIsRefusedUnlessOverwrite()
	{
		string plain = Path.Combine(folder, "plain.txt"), encrypted = Path.Combine(folder, "plain.enc");
		File.WriteAllText(plain, "first");
		File.WriteAllText(encrypted, "already here");

		var encryption = WithPassword("secret");
		Assert.Throws<InvalidOperationException>(() => encryption.EncryptFile(plain, encrypted));
		Assert.Equal("already here", File.ReadAllText(encrypted));

		encryption.OverwriteFiles = true;
		encryption.EncryptFile(plain, encrypted);
		var back = new MemoryStream();
		using (var source = File.OpenRead(encrypted))
			WithPassword("secret").DecryptFile(source, back);
		Assert.Equal("first", Encoding.ASCII.GetString(back.ToArray()));
	}

	[Fact]
	public void MissingSourceAndMissingPasswordAreRefused()
	{
		Assert.Throws<FileNotFoundException>(() => WithPassword("secret").EncryptFile(Path.Combine(folder, "none"), Path.Combine(folder, "x")));
		Assert.Throws<InvalidOperationException>(() => new FileEncryption().EncryptFile(new MemoryStream(new byte[1]), new MemoryStream()));
	}

	// 16-byte data units: an empty input, a header and data filling the first unit whole (the padding then takes a
	// unit of its own), and data ending inside a later unit.
	[Theory]
	[InlineData(0)]
	[InlineData(16)]
	[InlineData(45)]
	public async System.Threading.Tasks.Task StreamsGoThroughXtsUnitsAsync(int length)
	{
		byte[] data = Data(length);
		var encryption = WithPassword("secret");
		encryption.InitializeVectorSize = 32;
		var cipher = new MemoryStream();
		await encryption.EncryptFileAsync(new MemoryStream(data), cipher);
		Assert.Equal(0, (cipher.Length - 40) % 16);

		var back = new MemoryStream();
		await encryption.DecryptFileAsync(new MemoryStream(cipher.ToArray()), back);
		Assert.Equal(data, back.ToArray());
	}

	[Fact]
	public void UnitSizeMustBeWholeBlocks()
	{
		Assert.Throws<ArgumentOutOfRangeException>(() => new FileEncryption().InitializeVectorSize = 20);
	}

	[Fact]
	public void CbcAlgorithmRoundTripsAndRefusesAWrongPassword()
	{
		byte[] data = Data(5000);
		var encryption = WithPassword("secret");
		encryption.SymmetricAlgorithm = FileEncryptionAlgorithm.AesCbc;
		encryption.DerivingType = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
		var cipher = new MemoryStream();
		encryption.EncryptFile(new MemoryStream(data), cipher);

		var back = new MemoryStream();
		encryption.DecryptFile(new MemoryStream(cipher.ToArray()), back);
		Assert.Equal(data, back.ToArray());

		var wrong = WithPassword("guess");
		wrong.SymmetricAlgorithm = FileEncryptionAlgorithm.AesCbc;
		wrong.DerivingType = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
		Assert.ThrowsAny<CryptographicException>(() => wrong.DecryptFile(new MemoryStream(cipher.ToArray()), new MemoryStream()));
	}
}

/*
 * Declares internal contracts for streaming codecs, ASN.1 writing, binary packet reading, byte
 * buffers, interface lookup, and RSA encryption, signing and padding, plus the RsaSchemes bit set.
 * No member has a body; the interfaces only fix signatures, and several of them use FlushMode,
 * CodecMode and Asn1Tag from Enums.cs.
 */
using System;
using System.IO;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace tomjb;

[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1040")]
internal interface IStreamCodec
{
	CodecMode Mode { get; }
	/// <summary>
	/// The flush argument is a FlushMode, and Flush, FullFlush and Finish all include bit 1. For
	/// Finish (5 = 4 | 1), a test of (flush &amp; FlushMode.Flush) is therefore also true.
	/// </summary>
	void Write(byte[] buffer, int offset, int count, FlushMode flush);
	int Read(byte[] buffer, int offset, int count);
	int GetAvailable();
}

internal interface IFinishableStreamCodec : IStreamCodec
{
	bool IsFinished { get; }
}

internal interface IAsn1Writer
{
	void WriteHeader(Asn1Tag tag, bool constructed, int length);
	/// <summary>
	/// Returning an IAsn1Writer lets nested content be written through the same contract, to any
	/// depth.
	/// </summary>
	IAsn1Writer BeginNested(Asn1Tag tag, bool constructed, int length);
	void Write(byte[] source, int offset, int count);
	void End();
	void Encode(dunfa encoder);
}

internal interface IPacketReader : IDisposable
{
	int Length { get; }
	/// <summary>
	/// Position has a setter, so a caller can move the reader back to an earlier point and read
	/// again.
	/// </summary>
	int Position { get; set; }
	void Skip(int offset);
	byte ReadByte();
	void Read(byte[] buffer, int offset, int count);
	byte[] ReadBytes(int count);
	ecugd<byte> ReadSegment(int count);
	byte[] ReadRemaining();
	bool ReadBoolean();
	long ReadInt64(); ulong ReadUInt64(); int ReadInt32(); uint ReadUInt32(); short ReadInt16(); ushort ReadUInt16();
	byte[] ReadBinaryString(); string ReadString(); string ReadUtf8String(); string[] ReadNameList(); byte[] ReadMultiPrecisionInteger(); string ReadAsciiString();
	ecugd<byte> ReadBinaryStringSegment();
	ecugd<byte> ReadMultiPrecisionIntegerSegment();
	ecugd<byte> ReadObjectIdentifier(ecugd<byte> oid);
}

internal interface IByteBuffer
{
	byte[] ToArray();
	void WriteTo(Stream stream);
	byte GetByte(long position);
	long Length { get; }
}

internal interface IInterfaceProvider
{
	/// <summary>
	/// The class constraint makes null a legal return value, so callers can receive null.
	/// </summary>
	TInterface GetInterface<TInterface>() where TInterface : class;
}

internal interface IRsaEncryptionScheme
{
	byte[] Encrypt(byte[] message, cqyrn key);
	bool DecryptAndCompare(byte[] cipher, byte[] expected, cqyrn key);
}

internal interface IRsaSignatureScheme
{
	bool IsSupported(cqyrn key);
	byte[] Sign(byte[] hash, cqyrn key);
	bool Verify(byte[] signature, byte[] hash, cqyrn key);
}

/// <summary>
/// Each member is a distinct power of two, so schemes combine with | into one set. No member uses
/// 32768 or 16777216, and Extended sits at 67108864.
/// </summary>
[Flags]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1027")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1028")]
internal enum RsaSchemes
{
	OaepSha1 = 1,
	OaepSha256 = 2,
	OaepSha384 = 4,
	OaepSha512 = 8,
	OaepSha3_256 = 16,
	OaepSha3_384 = 32,
	OaepSha3_512 = 64,
	PssSha256 = 128,
	PssSha384 = 256,
	PssSha512 = 512,
	PssSha3_256 = 1024,
	PssSha3_384 = 2048,
	PssSha3_512 = 4096,
	Pkcs1Sha1 = 8192,
	Pkcs1Sha256 = 16384,
	Pkcs1Sha384 = 65536,
	Pkcs1Sha512 = 131072,
	Pkcs1Sha3_256 = 262144,
	Pkcs1Sha3_384 = 524288,
	Pkcs1Sha3_512 = 1048576,
	Pkcs1Encryption = 2097152,
	Raw = 4194304,
	PssMgf1 = 8388608,
	OaepMgf1 = 33554432,

	Extended = 67108864
}

internal interface IPaddingScheme
{
	bool IsSupported(yhkyx key);
	byte[] Pad(byte[] randomness, yhkyx key);
	byte[] Unpad(byte[] padded, yhkyx key);
}

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

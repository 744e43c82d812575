/*
 * Declares shared internal types: a tri-state option, segment and four-argument delegates, and the
 * path-based file-system provider contract. It also declares progress stages, key-usage bits, AEAD
 * constants, result kinds and compression flush modes. CompressionFlushMode is the type
 * ICompressor.SetInput takes, and IFileSystemProvider returns the IFileStream contract from Open.
 */
using swhhl;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
// ReSharper disable ArrangeThisQualifier
// ReSharper disable ArrangeObjectCreationWhenTypeEvident
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantBaseQualifier


namespace swhhl
{
    /// <summary>
    /// Default is 0, so an unset field or default(TriStateOption) means Default rather than Enabled
    /// or Disabled.
    /// </summary>
    internal enum TriStateOption : int
    {
        Default = 0,
        Enabled = 1,
        Disabled = 2,
    }

    /// <summary>
    /// Processes one array segment and returns an int.
    /// </summary>
    internal delegate int SegmentProcessor<T0>(ArraySegment<T0> segment);

    /// <summary>
    /// Every operation addresses items by string path. Open returns an IFileStream built from the
    /// FileOpenMode and prmbk access arguments.
    /// </summary>
    internal interface IFileSystemProvider
    {
        #region Methods
        qlsju GetItems(string path, string pattern);
        IFileStream Open(string path, FileOpenMode mode, prmbk access);
        void CreateDirectory(string path);
        void DeleteFile(string path);
        void DeleteDirectory(string path);
        nlsqz GetItemInfo(string path);
        void SetItemInfo(string path, nlsqz info);
        void Move(string sourcePath, string targetPath);
        void Copy(string sourcePath, string targetPath);
        xldal GetVolumeInfo();
        #endregion Methods
    }

    internal enum ProgressStage : int
    {
        NotStarted = 0,
        InProgress = 1,
        Completed = 2,
    }

    /// <summary>
    /// Bit for bit the same values as the public KeyUses enum, from EncipherOnly 1 up to
    /// DigitalSignature 128 plus DecipherOnly 32768. A cast between the two types keeps every flag.
    /// </summary>
    [Flags]
    internal enum KeyUsageBits : int
    {
        DigitalSignature = 128,
        NonRepudiation = 64,
        KeyEncipherment = 32,
        DataEncipherment = 16,
        KeyAgreement = 8,
        KeyCertSign = 4,
        CrlSign = 2,
        EncipherOnly = 1,
        DecipherOnly = 32768,
    }

    internal delegate T4 FuncCallback<T0, T1, T2, T3, T4>(T0 arg1, T1 arg2, T2 arg3, T3 arg4);

    /// <summary>
    /// The nonce is 12 bytes and the full tag 16 bytes, with 8 as the smallest tag length and 16 as
    /// the block length.
    /// </summary>
    internal static class AeadConstants
    {
        internal const int MinimumTagLength = 8;
        internal const int BlockLength = 16;
        internal const int NonceLength = 12;
        internal const int TagLength = 16;
        internal const string TagMismatchMessage = "Authentication tag check failed.";
    }

    /// <summary>
    /// None is 0, so a default value is neither Success nor Failure.
    /// </summary>
    internal enum ResultKind : int
    {
        None = 0,
        Success = 1,
        Failure = 2,
        Partial = 3,
    }

    /// <summary>
    /// Full = 3 and Block = 5 both include the Partial bit 1. So for Full, (mode &amp; Partial) !=
    /// 0, because 3 &amp; 1 = 1.
    /// </summary>
    [Flags]
    internal enum CompressionFlushMode : int
    {
        None = 0,
        Partial = 1,
        Full = 3,
        Block = 5,
    }
}

/*
 * Models the EncryptedExtensions handshake message as a thin wrapper around an extension list.
 * Every extension query and change first checks that the message is not disposed, then forwards to
 * that list. Its content length is the two-byte prefix of the extension block plus the list's
 * total length, and the base class uses it when it builds a header lazily. A header given at
 * construction must already carry the EncryptedExtensions type. Disposing the message disposes the
 * wrapped list as well, so that list must not be used by anything that outlives the message.
 */
using Rebex.Net.Security.Tls.Extensions;
using System;
using System.Collections.Generic;

namespace Rebex.Net.Security.Tls.Handshake;

/// <summary>
/// Represents a EncryptedExtensions message.
/// </summary>
internal class EncryptedExtensionsMessage : HandshakeMessage, IExtensionList {

    #region Public Constants

    /// <summary>
    /// Message name.
    /// </summary>
    public const string Name = "EncryptedExtensions";

    #endregion

    #region Constructors

    /// <summary>
    /// Creates <see cref="EncryptedExtensionsMessage"/> with given extensions.
    /// </summary>
    /// <param name="header">Message header.</param>
    /// <param name="extensions">List of extensions.</param>
    /// <exception cref="ArgumentNullException">If <paramref name="extensions"/> is null.</exception>
    /// <exception cref="ArgumentException">If header is not <see cref="HandshakeMessageType.EncryptedExtensions"/></exception>
    public EncryptedExtensionsMessage(MessageHeader header, IExtensionList extensions) : base(header) {
        if (extensions == null) {
            throw new ArgumentNullException(nameof(extensions));
        }

        // A null header is allowed. The base class then builds one from GetMessageType and
        // GetContentLength the first time Header is read.
        if (header!=null && header.MessageType != HandshakeMessageType.EncryptedExtensions) {
            throw new ArgumentException("Invalid message type in header.");
        }

        this.extensionsList = extensions;
    }

    /// <summary>
    /// Used when the message is built locally rather than parsed. With no header, the length comes
    /// from the extensions present at first header access.
    /// </summary>
    public EncryptedExtensionsMessage(IExtensionList extensions) : this( null, extensions) {

    }
    #endregion

    #region Properties

    public IEnumerable<HandshakeExtension> Extensions {
        get {
            AssertNotDisposed();
            return extensionsList.Extensions;
        }
    }

    public Optional<HandshakeExtension> LastExtension {
        get {
            AssertNotDisposed();
            return extensionsList.LastExtension;
        }
    }

    public int Count {
        get {
            AssertNotDisposed();
            return extensionsList.Count;
        }
    }

    #endregion

    /// <inheritdoc />
    public override string GetName() {
        AssertNotDisposed();
        return Name;
    }

    /// <inheritdoc />
    public override string ToString() {
      AssertNotDisposed();
      return  Formatter.FormatWithTypeName( this, new FormatOptions() ).ToString();
    }

    public Optional<HandshakeExtension> GetExtension(HandshakeExtensionType extensionType) {
        AssertNotDisposed();
        return extensionsList.GetExtension(extensionType);
    }

    public int GetTotalLength() {
        AssertNotDisposed();
        return extensionsList.GetTotalLength();
    }

    public bool Contains(HandshakeExtensionType extensionType) {
        AssertNotDisposed();
        return extensionsList.Contains(extensionType);
    }

    public void SetExtension(HandshakeExtension extension) {
        AssertNotDisposed();
        extensionsList.SetExtension(extension);
    }

    public void Invalidate() {
        AssertNotDisposed();
        extensionsList.Invalidate();
    }

    #region Protected methods

    /// <summary>
    /// Example: extensions totalling 10 bytes give 12, where the extra 2 bytes are the length
    /// prefix of the extension block.
    /// </summary>
    protected override int GetContentLength() => 2 + GetTotalLength();

    protected override HandshakeMessageType GetMessageType() => HandshakeMessageType.EncryptedExtensions;

    protected override Outcome<HandshakeTransitionResult> Dispatch(ITlsHandshakeMessageHandler handshakeHandler) => handshakeHandler.Process( this );

    /// <summary>
    /// The wrapped list is released only when disposing is true, and a null list is skipped.
    /// </summary>
    protected override void Dispose(bool disposing) {
        IExtensionList list = extensionsList;
        if (disposing && list != null) {
            list.Dispose();
        }
        base.Dispose(disposing);
    }

    private IExtensionList extensionsList;

    #endregion

}

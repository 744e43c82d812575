#pragma warning disable SA1402
namespace GALREVIK.Server.Configuration;

/// <summary>
///     Provides keys to use for SSH connections.
/// </summary>
public sealed record KeyLoaderResultDirectory(string Path, KeyLoaderResultKeyBase[] Keys) : KeyLoaderResult
{
		/// <summary>
		///     Gets the absolute path to the directory the keys of SSH were being loaded from - or, if this object represents
		///     a result of a failed operation - was expected to be located in.
		/// </summary>
		public string Path { get; init; } = Path;
		/// <summary>
		///     Gets a collection of keys to use for SSH connections.
		/// </summary>
		public KeyLoaderResultKeyBase[] Keys { get; init; } = Keys;
}

/// <summary>
///     Provides keys to use for SSH connections.
/// </summary>
public sealed record KeyLoaderResultPrivateKeyFile(string Path, bool PasswordProtected, KeyLoaderResultParent? Parent) : KeyLoaderResultKeyBase(Parent)
{
		/// <summary>
		///     Gets the absolute path to a private key file of SSH that was being loaded - or, if this object
		///     represents
		///     a result of a failed operation - was expected to exist.
		/// </summary>
		public string Path { get; init; } = Path;
		/// <summary>
		///     Gets a value indicating whether the file in <see cref="Path" /> is a password-protected private key file of SSH.
		/// </summary>
		public bool PasswordProtected { get; init; } = PasswordProtected;
}

/// <summary>
///     Provides keys to use for SSH connections.
/// </summary>
public sealed record KeyLoaderResultCertificateFile(string Path, string AssociatedKeyPath, KeyLoaderResultParent? Parent) : KeyLoaderResultKeyBase(Parent)
{
		/// <summary>
		///     Gets the absolute path to a certificate file that was be loaded - or, if this object represents a result of a
		///     failed operation - was expected to exist.
		/// </summary>
		public string Path { get; init; } = Path;
		/// <summary>
		///     Gets the absolute path to a private key file of SSH that was loaded - or, if this object represents a result
		///     of a failed operation - was expected to exist.
		/// </summary>
		public string AssociatedKeyPath { get; init; } = AssociatedKeyPath;
}

/// <summary>
///     Provides keys to use for SSH connections.
/// </summary>
public sealed record KeyLoaderResultCertificateStore(KeyUri Uri, KeyCertificate Certificate, KeyLoaderResultParent? Parent) : KeyLoaderResultKeyBase(Parent)
{
	/// <summary>
	///     Gets a value indicating the information required to retrieve <see cref="Certificate" /> -
	///     or, if this object represents a result of a failed operation, was expected to be retrieved
	///     with.
	/// </summary>
	public KeyUri Uri { get; init; } = Uri;
	/// <summary>
	///     Gets the <see cref="KeyCertificate" /> that was loaded - or, if this object represents a
	///     result of a failed operation, was expected to be loaded.
	/// </summary>
	public KeyCertificate Certificate { get; init; } = Certificate;

	/// <summary>
	///     Gets a displayable representation of where does <see cref="Certificate" /> reside in.
	/// </summary>
	public string CertificateLocation => $@"Cert:\{Uri.StoreLocation}\{Uri.StoreName}\{Certificate.Certificate.Thumbprint}";
}

using System;
using Rebex.SftpServer.Util;

// ReSharper disable once CheckNamespace
namespace Rebex.SftpServer;

public static class BehaviorSetting
{
	/// <summary>
	/// 36530 days is one hundred 365-day years plus 30 days, which roughly covers the leap days in
	/// a century.
	/// </summary>
	public static readonly TimeSpan OneHundredYears = TimeSpan.FromDays( 36530 );

	/// <summary>
	/// Generates a unique identity from a private key file with a given RSA/ECDSA key size and hashing algorithm (DSA is not supported)
	/// </summary>
	/// <param name="name">Path of the private key file to load</param>
	/// <param name="algorithmName">RSA or ECDSA</param>
	/// <param name="size">Key size</param>
	/// <param name="hashingAlgorithmName">Name of the hashing algorithm</param>
	/// <param name="expirationDate">Generated identity will be valid only before a date given</param>
	/// <param name="additionalTags">Additional / own tags for identity</param>
	/// <returns>The generated identity</returns>
	public static IdentityData GenerateIdentity( string name, AsymmetricKeyAlgorithmName algorithmName, int size,
		string hashingAlgorithmName, DateTime expirationDate, params string[] additionalTags )
	{
		// Any other algorithm is rejected before the key file is touched, so an unsupported
		// request never reads the disk.
		if ( algorithmName is not ( AsymmetricKeyAlgorithmName.RSA or AsymmetricKeyAlgorithmName.ECDSA ) )
			throw ExceptionUtil.Critical(
				$"Asymmetric key algorithm '{algorithmName}' is not supported. Use RSA or ECDSA instead." );

		// A key that cannot be loaded becomes an ArgumentException that carries the message built
		// by LoadParameters, with "generate-identity" as the operation name.
		var key = LoadParameters( name, "generate-identity" )
			.GetOrElse( p => ExceptionLog.Capture( new ArgumentException( p ) ) );

		// Identities created from a key file are marked GeneratedFromKeyFile, which keeps them
		// apart from those made from an already loaded key.
		return GenerateIdentity( key, algorithmName, size, hashingAlgorithmName, expirationDate, additionalTags,
			IdentityOrigin.GeneratedFromKeyFile );
	}

	/// <summary>
	/// Generates a unique identity from a loaded private key with a given RSA/ECDSA key size and hashing algorithm
	/// </summary>
	/// <param name="key">Loaded private key</param>
	/// <param name="algorithmName">RSA or ECDSA</param>
	/// <param name="size">Key size</param>
	/// <param name="hashingAlgorithmName">Name of the hashing algorithm</param>
	/// <param name="expirationDate">Generated identity will be valid only before a date given</param>
	/// <param name="additionalTags">Additional / own tags for identity</param>
	/// <returns>The generated identity</returns>
	public static IdentityData GenerateIdentity( SshPrivateKey key, AsymmetricKeyAlgorithmName algorithmName,
		int size, string hashingAlgorithmName, DateTime expirationDate, string[] additionalTags )
	{
		// Identities created from a key already in memory get the Generated origin.
		return GenerateIdentity( key, algorithmName, size, hashingAlgorithmName, expirationDate, additionalTags,
			IdentityOrigin.Generated );
	}

	/// <summary>
	/// Generates a unique identity from a loaded private key and marks it with the origin given
	/// </summary>
	/// <returns>The generated identity</returns>
	public static IdentityData GenerateIdentity( SshPrivateKey key, AsymmetricKeyAlgorithmName algorithmName,
		int size, string hashingAlgorithmName, DateTime expirationDate, string[] additionalTags, IdentityOrigin origin )
	{
		// The hash name and the key spec are parsed before the builder exists, so a bad name or
		// size throws before any identity is assembled.
		var hashingAlgorithm = AlgorithmUtil.ParseHashingAlgorithm( in hashingAlgorithmName );
		var keySpec = AlgorithmUtil.GetKeySpec( in algorithmName, in size );

		// CreatedAt uses local time, so ExpiresAt should be given in local time too when the two
		// are compared.
		var builder = new IdentityBuilder
		{
			PrivateKey = key, HashingAlgorithm = hashingAlgorithm, CreatedAt = DateTime.Now,
			ExpiresAt = expirationDate
		};

		// An empty tag array skips AddTags, so only the system tags are applied. A null array
		// throws here.
		if ( additionalTags.Length != 0 )
			builder.AddTags( additionalTags );

		// A fresh GUID is used as the id, which makes every call produce a new identity even for
		// the same key and settings.
		builder.SetId( Guid.NewGuid().ToByteArray() );
		// The "generated" system tag is always added on top of any caller tags.
		builder.AddSystemTags( new[] { "generated" } );
		builder.Origin = origin;

		var identity = IdentityFactory.Create( builder, keySpec );
		// The key spec is passed to Create and then applied again to the identity that comes back.
		identity.ApplyKeySpec( keySpec );

		return identity;
	}

	/// <summary>
	/// Loads a private key from the path given
	/// </summary>
	/// <param name="path">Path of the private key file</param>
	/// <param name="operation">Name of the operation requesting the key (used in the error message)</param>
	/// <returns>The loaded key or an error message</returns>
	public static Result<SshPrivateKey> LoadParameters( string path, string operation )
	{
		try
		{
			var key = new SshPrivateKey( path );
			return Result<SshPrivateKey>.Ok( key );
		}
		catch ( Exception ex )
		{
			// Any exception from loading the key becomes a failed result, so this method reports
			// errors instead of throwing. For example, operation "generate-identity" and path
			// "k.pem" give "Cannot generate-identity with key 'k.pem': …".
			return Result<SshPrivateKey>.Fail( $"Cannot {operation} with key '{path}': {ex.Message}" );
		}
	}
}

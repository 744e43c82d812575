/*
 * Builds four kinds of key objects from raw bytes, each method taking the same options type.
 */
using Rebex;
using Rebex.Security.Cryptography;

namespace kfikn
{
	internal interface IKeyFactory
	{
		jpwwk CreateKeyA( byte[] data, ecgxa options );
		pfnnx CreateKeyB( byte[] data, ecgxa options );
		lhspe CreateKeyC( byte[] data, ecgxa options );
		bfccu CreateKeyD( byte[] data, ecgxa options );
	}
}

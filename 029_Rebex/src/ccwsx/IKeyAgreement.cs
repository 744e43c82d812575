/*
 * Extends IKeyExchange with key pair generation, optionally shaped by KeyPairOptions, and with
 * parsing peer parameters or key shares from raw bytes.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IKeyAgreement : IKeyExchange, IDisposable
	{
		lguul GenerateKeyPair(ahqsd requestParams, ydxlt privateKeyContext);
		lguul GenerateKeyPairWithOptions(ahqsd requestParams, ydxlt privateKeyContext, KeyPairOptions options);
		lntdj<lguul> ParseServerParameters(pspdw<byte> serverParams);
		lntdj<lguul> ParseKeyShare(pspdw<byte> serverParams);
	}
}

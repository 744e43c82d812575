/*
 * Contract for a transform that exposes its algorithm identifier and maps an input byte array to
 * an output byte array.
 */
using System.Security;
using System.Security.Cryptography;
using System.Net.Security;
using System.Net.Sockets;
using System.Diagnostics.CodeAnalysis;
using Rebex.Security.Cryptography.Pkcs;

namespace fenronix
{
	internal interface IAlgorithmTransform
	{
		AlgorithmIdentifier Algorithm { get; }

		byte[] Transform(byte[] data);
	}
}

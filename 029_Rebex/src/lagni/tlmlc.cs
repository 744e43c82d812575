/*
 * Disposable contract whose four methods each take a TLS 1.3 cipher suite and a traffic direction;
 * two of them also take a traffic secret, and the methods return one of two result types.
 */
using System;

using Rebex.Net.Tls13;


namespace lagni
{
	internal interface tlmlc : eyaek, IDisposable
	{
		mfhnl isBoundary(StandardCipherSuite cipherSuite, jvcxb trafficDirection, idsfr trafficSecret);
		mfhnl optimizing(StandardCipherSuite cipherSuite, jvcxb trafficDirection);
		ajhki isBoundaryMask(StandardCipherSuite cipherSuite, jvcxb trafficDirection, idsfr trafficSecret);
		ajhki opaque(StandardCipherSuite cipherSuite, jvcxb trafficDirection);
	}
}

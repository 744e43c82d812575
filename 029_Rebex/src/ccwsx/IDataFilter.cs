/*
 * Feeds data chunks to a filter and asks whether it has finished.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IDataFilter : IDisposable
	{
		bool Accept(pspdw<byte> data);
		bool IsComplete();
	}
}

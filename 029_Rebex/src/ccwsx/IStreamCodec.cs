/*
 * Loads from a djlja input and wraps bytes into a djlja.
 */
using System;
using System.Net.Sockets;

namespace ccwsx
{
	internal interface IStreamCodec : IDisposable
	{
		void Load(djlja input);
		djlja Wrap(pspdw<byte> bytes);
	}
}

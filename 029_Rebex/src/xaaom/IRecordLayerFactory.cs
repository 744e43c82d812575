/*
 * Creates record readers and writers per connection id and logger, with optional zhxei options,
 * and advances a layer to a new handshake state.
 */
using System;

using xaaom;

namespace xaaom
{
	internal interface IRecordLayerFactory : IDisposable
	{
		cdjmi CreateReader(int id, fvhqk logger);

		cdjmi CreateWriter(int id, fvhqk logger);

		cdjmi CreateReader(int id, zhxei options, fvhqk logger);

		cdjmi CreateWriter(int id, zhxei options, fvhqk logger);

		cdjmi Advance(cdjmi layer, HandshakeState state);

		cdjmi Advance(cdjmi layer, HandshakeState state, zhxei options);
	}
}

/*
 * Creates gazlq channels over an inner mfdey channel from an id, options and settings, and is
 * asynchronously disposable.
 */
using System;

namespace gnyis;

interface IChannelFactory : IAsyncDisposable
{
	gazlq Create(mfdey channel, int id, tyfvo options, zlncn settings);
}

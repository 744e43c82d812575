/*
 * Contract for an asynchronous, disposable channel that is opened, sends and receives byte
 * segments, and is then closed.
 */
using System;

using Rebex.IO;

namespace giecv
{
internal interface IAsyncChannel : hgfem , IDisposable , xafoy
{
  	amikd OpenAsync();

	ywayb<int> ReceiveAsync (ArraySegment<byte> buffer);

  	ywayb<int> SendAsync(ArraySegment<byte> buffer);

  	amikd CloseAsync();
}}

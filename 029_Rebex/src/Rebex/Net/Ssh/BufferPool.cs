/*
 * Hands out and takes back byte buffers through a fresh default T on each call, so the pool keeps
 * no state of its own.
 */
#region Using Directives


#endregion

namespace Rebex.Net.Ssh
{
	sealed internal class BufferPool<T> where T : struct, IStorage<byte>
	{
		public byte[] GetBuffer(int inSize)
		{
			T storage = new T();
			return storage.GetBuffer(inSize);
		}
		public void RelayBuffer(byte[] data)
		{
			T storage = new T();
			storage.RelayBuffer(data);
		}
		public BufferPool() { }
	}
}

/*
 * Gives static access to one packet buffer pool and one data buffer pool, each created once when
 * the type is first used.
 */
#region Using Directives

using System;

#endregion

namespace Rebex.Net.Ssh
{
	internal sealed class SupplementedBufferPool
	{
		private static readonly BufferPool<PacketStorage<Byte>> PacketPool = new BufferPool<PacketStorage<Byte>>();
		private static readonly BufferPool<DataStorage<Byte>> DataPool = new BufferPool<DataStorage<Byte>>();

		public static bool PacketBufferPoolEnabled
		{
			// Always returns false, even though PacketBufferPool still returns a usable pool.
			get { return false; }
		}

		public static BufferPool<PacketStorage<Byte>> PacketBufferPool
		{
			get { return PacketPool; }
		}

		public static BufferPool<DataStorage<Byte>> DataBufferPool
		{
			get { return DataPool; }
		}
	}
}

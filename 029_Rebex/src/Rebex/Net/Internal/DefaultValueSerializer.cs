namespace Rebex.Net.Internal
{
	/// <summary>
	/// Reads and writes packed values from and to byte buffers.
	/// </summary>
	internal class DefaultValueSerializer : IValueSerializer
	{
		private static readonly IValueSerializer _instance = new DefaultValueSerializer();

		public static IValueSerializer Instance
		{
			get { return _instance; }
		}

		private DefaultValueSerializer()
		{
		}

		/// <summary>
		/// Throws through EnsureSupported where packed values are unsupported; Write does not make
		/// this check.
		/// </summary>
		public PackedValue Read(byte[] buffer)
		{
			PackedValue.EnsureSupported();
			return PackedValue.Load(PackedValue.AsSpan(buffer));
		}

		public void Write(byte[] buffer, PackedValue value)
		{
			PackedValue.Store(PackedValue.AsSpan(buffer), value);
		}
	}
}

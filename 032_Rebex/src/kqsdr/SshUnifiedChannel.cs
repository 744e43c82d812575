using Rebex.Net;

namespace kqsdr
{
	/// <summary>
	/// Wraps a native channel and assigns it a unique identifier.
	/// </summary>
	internal class SshUnifiedChannel
	{
		private gcneb unreadStream;
		private readonly object nativeChannel;
		/// <summary>
		/// The Id setter can overwrite the assigned value, so uniqueness holds only while callers
		/// leave it alone.
		/// </summary>
		private int id;
		private static int lastId;

		/// <summary>
		/// Gets or sets unique channel identifier.
		/// </summary>
		public int Id { get => id; set => id = value; }

		/// <summary>
		/// Gets wrapped native object this channel wraps.
		/// </summary>
		public object NativeChannel => nativeChannel;

		/// <summary>
		/// Gets unread stream.
		/// </summary>
		public gcneb UnreadStream { get => unreadStream; set => unreadStream = value; }

		/// <summary>
		/// Initializes new instance.
		/// </summary>
		/// <param name="nativeChannel"></param>
		public SshUnifiedChannel(object nativeChannel)
		{
			// Interlocked.Increment keeps ids unique across threads; the counter is static and
			// shared, so ids start at 1 and wrap to negative after int.MaxValue.
			id = System.Threading.Interlocked.Increment(ref SshUnifiedChannel.lastId);
			this.nativeChannel = nativeChannel;
		}
	}
}

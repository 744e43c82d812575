namespace ntcst
{
	/// <summary>
	/// Shared constants and message texts for network channels.
	/// </summary>
	internal abstract class gzfzj
	{
		public const int mztvs = 0;
		public const int ugsim = 1;
		public const int tlsqv = 1;
		/// <summary>
		/// Format text; {0} takes the channel name.
		/// </summary>
		public const string rtgin = "Network channel: {0} #";
		public const string rmqqm = "Cannot run operation after shutdown.";
		public const string mjxek = "Unexpected method call.";
		public const string ooosf = "Another read operation is in progress.";
		public const string ckfvh = "Another write operation is in progress.";

		protected gzfzj() { }
	}
}

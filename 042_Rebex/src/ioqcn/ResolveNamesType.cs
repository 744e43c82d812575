namespace ioqcn
{
	/// <summary>
	/// Represents an operation for getting the message names resolved.
	/// </summary>
	internal class ResolveNamesType : pyhvi
	{
		public smlqj Shape;

		public roemc PageView;

		public xdjpd FolderIds;

		public ielem[] Names;

		/// <summary>
		/// PageView may be null.
		/// </summary>
		public fvrxd SearchScope;
	}
}

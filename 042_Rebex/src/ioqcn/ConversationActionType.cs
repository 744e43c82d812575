namespace ioqcn
{
	/// <summary>
	/// Specifies how conversation actions are handled.
	/// </summary>
	internal class ConversationActionType : fufcv
	{
		/// <summary>
		/// Both arrays may be null.
		/// </summary>
		public string[] ConversationIds;

		public string[] FolderIds;
	}
}

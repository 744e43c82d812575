namespace ioqcn
{
	/// <summary>
	/// Represents a response to a create managed folder operation.
	/// </summary>
	internal class CreateManagedFolderResponseType : ResponseMessageBase
	{
		/// <summary>
		/// A collection response messages for each creation operation.
		/// </summary>
		public mttak[] ResponseMessages;
	}
}

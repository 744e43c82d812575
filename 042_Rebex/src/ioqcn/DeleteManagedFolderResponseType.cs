namespace ioqcn
{
	/// <summary>
	/// Represents a response to a delete managed folder operation.
	/// </summary>
	internal class DeleteManagedFolderResponseType : ResponseMessageBase
	{
		/// <summary>
		/// A collection response messages for each deletion operation.
		/// </summary>
		public mttak[] ResponseMessages;

		/// <summary>
		/// Defaults to false; it is not derived from ResponseMessages here.
		/// </summary>
		public bool Succeeded;
	}
}

namespace ioqcn
{
	/// <summary>
	/// Represents a response to a delete item operation.
	/// </summary>
	internal class DeleteItemResponseType : ResponseMessageBase
	{
		/// <summary>
		/// A collection of deleted items.
		/// </summary>
		public nvvxw[] Items;

		/// <summary>
		/// The optional attribute indicating whether the item was successfully deleted or whether an error was encountered.
		/// </summary>
		public ipala ResponseCode;

		/// <summary>
		/// The indicator whether <see cref="ResponseCode"/> is present.
		/// </summary>
		public bool ResponseCodeSpecified;
	}
}

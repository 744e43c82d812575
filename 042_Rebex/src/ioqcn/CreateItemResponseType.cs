namespace ioqcn
{
	/// <summary>
	/// Represents a response to a create item operation.
	/// </summary>
	internal class CreateItemResponseType : ResponseMessageBase
	{
		/// <summary>
		/// A collection of created items.
		/// </summary>
		public nvvxw[] Items;

		/// <summary>
		/// The optional attribute indicating whether the item was successfully created or whether an error was encountered.
		/// </summary>
		public ipala ResponseCode;

		/// <summary>
		/// The indicator whether <see cref="ResponseCode"/> is present.
		/// </summary>
		public bool ResponseCodeSpecified;
	}
}

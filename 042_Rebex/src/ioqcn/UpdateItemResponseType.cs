namespace ioqcn
{
	/// <summary>
	/// Represents a response to an update item operation.
	/// </summary>
	internal class UpdateItemResponseType : pyhvi
	{
		/// <summary>
		/// A collection of updated items.
		/// </summary>
		public dzmuf Items;
	}
}

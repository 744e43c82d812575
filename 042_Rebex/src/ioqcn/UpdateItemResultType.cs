namespace ioqcn
{
	/// <summary>
	/// Represents the result of an item update including conflict information.
	/// </summary>
	internal class UpdateItemResultType : pyhvi
	{
		/// <summary>
		/// ConflictResults is set only when the update hit conflicts.
		/// </summary>
		public dzmuf Items;

		public ofxrm ConflictResults;
	}
}

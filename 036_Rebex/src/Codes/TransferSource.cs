namespace Codes
{
	using System.Collections.Generic;

	/// <summary> Represents a list of transfer sources. </summary>
	internal class TransferSource : List<TransferSourceBase>
	{
		/// <summary> Creates a new empty instance of this class. </summary>
		public TransferSource() { }

		/// <summary> Creates a new instance of this class with an <see cref="TransferSourceBase">initial FileSet</see> in i
		/// t. </summary>
		/// <param name="initialSet"> The initial search <see cref="TransferSourceBase"> FileSet</see>. </param>
		public TransferSource(TransferSourceBase initialSet)
		{
			// The set is added as given. A null initialSet becomes a null entry, because
			// List<T>.Add accepts null.
			this.Add(initialSet);
		}
	}
}

namespace srzqn
{
	/// <summary>
	/// Represents a collection of single responses.
	/// </summary>
	public class SingleResponseCollection : rlhlw<SingleResponse>, xfymm
	{
		/// <summary>
		/// Initializes a new instance of <see cref="SingleResponseCollection"/>.
		/// </summary>
		public SingleResponseCollection()
			 : base(qjhlm.cvafz)
		{
		}

		#region IAsn1Object Members

		/// <summary>
		/// Every element of the sequence is parsed as a new SingleResponse, appended in stream
		/// order.
		/// </summary>
		xfymm xfymm.dxkan(qjhlm tag, bool constructed, int tagNumber)
		{
			SingleResponse item = new SingleResponse();
			rendt.Add(item);
			return item;
		}

		#endregion
	}
}

namespace sjqkt
{
	/// <summary>
	/// Represents wrapper for <see cref="tgzxp"/> in <see cref="aagzz"/>.
	/// </summary>
	internal class cjyjs : lobzi, tgzxp
	{
		#region Fields (1) 

		private readonly tgzxp linkNode;

		#endregion

		#region Constructors

		/// <exception cref="System.ArgumentNullException"> (<see langword="null" />). </exception>
		public cjyjs( tgzxp node, kpyfk aliasPath, atzyw parentNode, ftkuq container = null )
			: base( node, aliasPath, parentNode, container )
		{
			this.linkNode = node;
		}

		#endregion

		#region Properties (1) 

		public atzyw phdzl
		{
			get { return linkNode.phdzl; }
		}

		#endregion

		#region Methods (3) 

		// Public Methods (3) 

		/// <summary>
		/// Gets info about linked node. Doesn't not check anything else.
		/// Returns error if target was not found.
		/// Returns target node if exists.
		/// </summary>
		public xmbbt tqegt()
		{
			return this.linkNode.tqegt();
		}

		public atzyw wzxid()
		{
			return linkNode.wzxid();
		}

		/// <summary>
		/// Returns error ObjectNotFound if link target wasn't found or
		/// ReferenceCircularity if link path is cyclical (on the first loop)
		/// otherwise returns target node if exists, else returns null.
		/// </summary>
		public xmbbt qdngu()
		{
			return this.linkNode.qdngu();
		}

		#endregion
	}
}

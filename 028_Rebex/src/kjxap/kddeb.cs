namespace kjxap
{
	/// <summary>
	/// Represents a particular authentication method.
	/// </summary>
	internal abstract class kddeb
	{
		/// <summary>
		/// Gets a string identifying this authentication method.
		/// </summary>
		public abstract string hfmhh { get; }

		/// <summary>
		/// Performs initialization of this method. 
		/// Returns list of ordered methods compatible with this one (including this one).  
		/// </summary>
		public abstract jumdi[] ssizq();

		/// <summary>
		/// Processes the authentication request, must be non blocking.
		/// </summary>
		protected internal abstract void xcngr(ydsmh p0);

		/// <summary>
		/// Handles incoming messages on the user auth ssh layer.
		/// </summary>
		protected internal abstract void xupog(ygmcl p0, fedld p1, int p2);

		/// <summary>
		/// Called when new incoming connection has been requested.
		/// </summary>
		protected internal abstract void hapxk();
	}
}

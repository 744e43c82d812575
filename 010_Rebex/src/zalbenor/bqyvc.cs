namespace zalbenor
{
	/// <summary>
	/// Holds the archived, read-only and system attributes of a node; all three start out false.
	/// </summary>
	class bqyvc
	{
		#region PROPERTIES
		bool archived;
		bool readOnly;
		bool system;

		/// <summary>
		/// Gets a value indicating if data given are backed up.
		/// </summary>
		public bool cyuol
		{
			get { return archived; }
			set { archived = value; }
		}

		/// <summary>
		/// Gets a value indicating if data given are rewritable.
		/// </summary>
		public bool qdqtr
		{
			get { return readOnly; }
			set { readOnly = value; }
		}

		/// <summary>
		/// Gets a value indicating whether data are system data in operating system.
		/// </summary>
		public bool ssmht
		{
			get { return system; }
			set { system = value; }
		}

		#endregion
		#region CONSTRUCTORS
		public bqyvc()
		{
			this.qdqtr = false;
			this.cyuol = false;
			this.ssmht = false;
		}
		#endregion
	}
}

namespace zalbenor
{
	/// <summary>
	/// Provides enumeration on an object implementing the ILink interface.
	/// </summary>
	class uacjj : dkaih, fataz
	{
		private readonly fataz link;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public uacjj(fataz block, xtsqy loadIfNotFound, bswza prefix, fgqyg action = null)
			: base(block, loadIfNotFound, prefix, action)
		{
			this.link = block;
		}

		/// <summary>
		/// Gets the target of the link.
		/// </summary>
		public bswza egdbr
		{
			get { return this.link.egdbr; }
		}

		/// <summary>
		/// Gets the final target node.
		/// </summary>
		public bswza yahka()
		{
			return this.link.yahka();
		}

		/// <summary>
		/// Gets the direct target node.
		/// </summary>
		public egpof tffyo()
		{
			return this.link.tffyo();
		}

		/// <summary>
		/// Gets the final target node.
		/// </summary>
		public egpof mkgml()
		{
			return this.link.mkgml();
		}
	}
}

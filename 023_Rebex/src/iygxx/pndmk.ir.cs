using Rebex.Mail;

namespace iygxx
{
	/// <summary>
	/// Represents a standard HTML content tag.
	/// </summary>
	internal abstract class owxuk : damjr
	{
		/// <summary>
		/// Gets the HTML tag name.
		/// </summary>
		public abstract ratjj dkpxp { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="owxuk"/> class.
		/// </summary>
		public owxuk(lsxtz parent, lkxup parser) : base(parent, parser)
		{
		}

		/// <summary>
		/// Gets the tag name (overrides <see cref="damjr.utcku"/>).
		/// </summary>
		public override ratjj utcku()
		{
			// Routes the base name query to the abstract property, so each subclass defines its
			// tag name once.
			return this.dkpxp;
		}
	}
}

/*
 * Abstract dnvkb subclass whose kqrwj override returns the nsgna supplied by each subclass's
 * MimeEntity property.
 */
#pragma warning disable 1591

namespace nwypz
{
	abstract class MimeEmulatedEntity : dnvkb
	{
		#region Constructor

		public MimeEmulatedEntity(lhxop model, egjzh formatting)
			: base(model, formatting)
		{ }

		#endregion

		#region MIME emulation

		public abstract nsgna MimeEntity { get; }

		/// <summary>
		/// Forwards on every call, returning whatever MimeEntity yields at that moment.
		/// </summary>
		public override nsgna kqrwj()
		{
			return this.MimeEntity;
		}

		#endregion
	}
}

#pragma warning restore 1591

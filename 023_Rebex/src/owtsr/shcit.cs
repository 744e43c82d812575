/*
 * Abstract nwmfb subclass whose alrew override returns the awfmh property each subclass supplies.
 */
namespace owtsr
{
	abstract class shcit : nwmfb
	{
		public shcit(fkgce model, rgpqr formatting)
			: base(model, formatting)
		{
		}

		public override onyve alrew()
		{
			return this.awfmh;
		}

		public abstract onyve awfmh { get; }
	}
}

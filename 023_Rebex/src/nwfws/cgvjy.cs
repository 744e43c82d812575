/*
 * Abstract base that answers rsbtk with the whkwx property each subclass must supply.
 */
using nwfws;
namespace nwfws
{
	internal abstract class cgvjy : whpud
	{
		public override blnyd rsbtk()
		{
			return whkwx;
		}

		public abstract blnyd whkwx
		{
			get;
		}

		public cgvjy(datpa context, kquxt settings)
			: base(context, settings)
		{
		}
	}
}

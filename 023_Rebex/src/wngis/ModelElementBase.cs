/*
 * Abstract base whose subclasses implement Build, passing model and formatting to xbgqr.
 */
using System.Runtime.CompilerServices;

namespace wngis
{
	internal abstract class ModelElementBase : xbgqr
	{
		public abstract tneuk Build();

		public ModelElementBase(zhwcz model, dtqzu formatting) : base(model, formatting)
		{
		}
	}
}

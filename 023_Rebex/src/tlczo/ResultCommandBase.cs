/*
 * Abstract command base whose subclasses must each supply a result-creating method.
 */
using tlczo;

namespace tlczo
{
	internal abstract class ResultCommandBase: iywhp
	{
		/// <summary>
		/// Each concrete subclass defines how its result is built.
		/// </summary>
		public abstract emdzt CreateResult();

		public ResultCommandBase(cctwx context, qhnvz settings): base(context, settings)
		{
		}
	}
}

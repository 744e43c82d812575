/*
 * Abstract oldna subclass that leaves building an xgubj value to each concrete subclass.
 */
using System.Runtime.CompilerServices;
using qtnos;
using rwpoy;

namespace hfpbg
{
	internal abstract class CalendarElementBase : oldna
	{
		public abstract xgubj CreateValue();

		/// <summary>
		/// Parent and settings pass unchanged to the oldna constructor.
		/// </summary>
		public CalendarElementBase(qhajy parent, rgbwa settings) : base(parent, settings)
		{
		}
	}
}

/*
 * Defines a state for tklia messages with no behavior of its own; rblpq simply defers to the base
 * handling.
 */
namespace przdo
{
	internal class zkugb : fgnsf
	{
		public zkugb(szwyn context, vykiv parameters, fgnsf previous)
			: base(context, parameters, previous, zmjuz.xszwg)
		{
		}

		protected override nhffi<qpxjr> rblpq(tklia message)
		{
			return base.rblpq(message);
		}
	}
}

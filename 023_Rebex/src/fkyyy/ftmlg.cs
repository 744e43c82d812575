/*
 * Abstract jlheb subclass whose derived types must supply an hfaxx through fwlbf.
 */
namespace fkyyy
{
	internal abstract class ftmlg : jlheb
	{
		
		public abstract hfaxx fwlbf();

		/// <summary>
		/// Passes owner and context unchanged to the jlheb constructor.
		/// </summary>
		public ftmlg(slktt owner, reczp context)
			: base(owner, context)
		{
		}

	}
}

/*
 * Abstract grxxq subclass whose tepfl result comes from each subclass's brgre property.
 */
using hxvox;

namespace hxvox
{

	internal abstract class oebbt : grxxq
	{
		public abstract slzan brgre
		{
			get;
		}

		public oebbt(tgzyh context, xflpd state)
			: base(context, state)
		{
		}

		/// <summary>
		/// Sealing this value to brgre lets subclasses just declare a property.
		/// </summary>
		public override slzan tepfl()
		{
			return brgre;
		}
	}
}

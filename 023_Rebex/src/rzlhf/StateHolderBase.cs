/*
 * Abstract base whose lsuck override returns the State property, so subclasses only implement
 * State's getter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace rzlhf
{
	internal abstract class StateHolderBase : jihwv
	{
		public abstract gnggm State
		{
			get;
		}

		public StateHolderBase(bdhrm owner, vsrwq options) : base(owner, options)
		{
		}

		public override gnggm lsuck()
		{
			return State;
		}
	}
}

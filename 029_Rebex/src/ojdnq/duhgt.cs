/*
 * Subclass of wfiak that passes owner and settings to the base constructor and overrides each hook
 * shown with a body that does no work.
 */
namespace ojdnq
{
	internal class duhgt : wfiak
	{
		public duhgt(lkepe owner, vswhz settings) : base(owner, settings)
		{
		}
		protected override void trief(string text, int first, int second)
		{
		}
		/// <summary>
		/// Each ValueTask override ignores its arguments and just returns uzxsu.qyalm.
		/// </summary>
		protected override System.Threading.Tasks.ValueTask xmzjl(dhsum item, string text)
		{
			return uzxsu.qyalm;
		}
		protected override System.Threading.Tasks.ValueTask ieadh()
		{
			return uzxsu.qyalm;
		}
		protected override System.Threading.Tasks.ValueTask fmryc(wfiak.asatg state)
		{
			return uzxsu.qyalm;
		}
		protected override System.Threading.Tasks.ValueTask dflbi()
		{
			return uzxsu.qyalm;
		}
	}
}

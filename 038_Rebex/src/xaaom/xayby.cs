/*
 * zqyvy returns this instance as the requested interface, or null when it does not implement it.
 */
namespace xaaom
{
	abstract class xayby : wrcfg
	{
		public virtual TInterface zqyvy<TInterface>() where TInterface : class
		{
			return this as TInterface;
		}
	}
}

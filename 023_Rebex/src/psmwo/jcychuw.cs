/*
 * Two abstract result sources: the base declares GetResult, and the derived class answers it from
 * its abstract Result property.
 */
namespace psmwo
{
	internal abstract class PropertyResultSource : ResultSourceBase
	{
		public abstract domsa Result { get; }
		public PropertyResultSource(pnxoa p0, ncpjl p1) : base(p0, p1)
		{
		}
		/// <summary>
		/// Reads Result on each call, so no value is cached here.
		/// </summary>
		public override domsa GetResult()
		{
			return Result;
		}
	}
	internal abstract class ResultSourceBase : acher
	{
		public abstract domsa GetResult();
		public ResultSourceBase(pnxoa p0, ncpjl p1) : base(p0, p1)
		{
		}
	}
}

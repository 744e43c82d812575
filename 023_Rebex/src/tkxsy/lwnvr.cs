/*
 * Abstract base whose utguh result comes from subclasses through akszt.
 */
namespace tkxsy
{
	abstract class lwnvr : uivoo
	{
		public abstract elave akszt { get; }
		public lwnvr(zxpch owner, emimg data) : base(owner, data) { }
		/// <summary>
		/// Reads akszt on every call, without caching.
		/// </summary>
		public override elave utguh() { return akszt; }
	}
}

/*
 * Abstract base that forwards its session and queue to xqoeq; subclasses must implement Create.
 */
namespace dfxzw
{
	internal abstract class WorkerBase : xqoeq
	{
		public abstract woadg Create();

		public WorkerBase(wytal session, qdamg queue) : base(session, queue) {}
	}
}

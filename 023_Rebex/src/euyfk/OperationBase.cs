/*
 * Abstract base that passes its constructor arguments to kyitb and leaves building a twomi result
 * to each subclass.
 */
namespace euyfk
{
	internal abstract class OperationBase : kyitb
	{
		public abstract global::twomi CreateResult();
		public OperationBase(global::jucrg context, global::bkjvc settings)
			: base(context, settings)
		{
		}
	}
}

/*
 * Wraps a context in VUO<T> and adds a cancel flag that starts false and is only ever set by
 * Cancel.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal class Operation<T> : VUO<T>
	{
		private bool operationCanceled;

		public Operation(T context)
			: base(context)
		{
			this.OperationCanceled = false;
		}

		public bool OperationCanceled
		{
			get { return operationCanceled; }
			private set { operationCanceled = value; }
		}

		public void Cancel()
		{
			this.OperationCanceled = true;
		}
	}

}

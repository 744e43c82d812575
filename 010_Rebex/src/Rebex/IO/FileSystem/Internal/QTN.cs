/*
 * Wraps a value with a cancellation flag that starts false; L() sets it and nothing shown clears
 * it.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal class QTN<T> : PDN<T>
	{
		private bool operationCanceled;

		public QTN(T value)
			: base(value)
		{
			OperationCanceled = false;
		}

		public bool OperationCanceled
		{
			get{
				return operationCanceled;
			}
			private set{
				operationCanceled = value;
			}
		}

		public void L()
		{
			OperationCanceled = true;
		}
	}
}

namespace Rebex.Net
{
	using System.Threading;
	using Rebex.Utils;

	/// <summary>
	/// Server-side asynchronous operation context.
	/// </summary>
	internal class AsynchronousContext
	{
		private OperationContext _asyncOperation;
		private bool _aborting;
		private readonly object _state;
		private int _id;

		/// <summary>
		/// Gets or sets the asynchronous operation identifier (used for Cancel operations)
		/// </summary>
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Indicates whether the operation has been aborted or not
		/// </summary>
		public bool Aborting
		{
			get { return _aborting; }
			set { _aborting = value; }
		}

		/// <summary>
		/// Gets the user state
		/// </summary>
		public object State
		{
			get { return _state; }
		}

		/// <summary>
		/// Returns or sets the reference to the OperationContext instance related with this asynchronous operation
		/// </summary>
		public OperationContext AsyncOperation
		{
			get { return _asyncOperation; }
			set { _asyncOperation = value; }
		}

		/// <summary>
		/// Shared by all instances; Interlocked.Increment makes each new context get a distinct
		/// identifier even when created on several threads at once.
		/// </summary>
		private static int GlobalId;

		/// <summary>
		/// Creates a new instance of the class
		/// </summary>
		/// <param name="state">User-defined state</param>
		public AsynchronousContext(object state)
		{
			// The first context gets 1, so an identifier of 0 never belongs to a constructed
			// context until the counter wraps.
			_id = Interlocked.Increment(ref GlobalId);
			_state = state;
		}
	}
}

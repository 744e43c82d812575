/*
 * Optional diagnostic hook: Raise packs a state object, a kind and an id into an iiuzj value and
 * passes it to the static Handler, doing nothing when no handler is set.
 */
using System.Diagnostics;
namespace idwzl{

	internal struct iiuzj{

		#region Auto properties

		#region Property Kind

		private fpwne _kind;
		public fpwne Kind{get{return _kind;}private set{_kind=value;}}
		
		#endregion

		#region Property AsyncState

		private object _asyncState;
		public object AsyncState{get{return _asyncState;}private set{_asyncState=value;}}
		
		#endregion

		#region Property Id

		private object _id;
		public object Id{get{return _id;}private set{_id=value;}}
		
		#endregion

		#endregion

		private iiuzj(object asyncState,fpwne kind,object id)
		{
			this = default(iiuzj);
			AsyncState=asyncState;
			Id=id;
			Kind=kind;
		}

		#region Raise

		/// <summary>
		/// Calls to Raise are removed at compile time unless SSH_CHECKED_BUILD is defined.
		/// </summary>
		[Conditional("SSH_CHECKED_BUILD")]public static void Raise(object asyncState,fpwne kind,object id)
		{
			// Copying the handler to a local keeps the null check and the call on the same
			// delegate if Handler is reassigned concurrently.
			var handler = Handler;
			if(handler==null)return;
			
			var args = new iiuzj(asyncState,kind,id);
			handler(args);
		}
		
		#endregion

		#region UseEventArgsLogging

		public static bool UseEventArgsLogging{get{return false;}}

		#endregion

		#region static event

		static System.Action<iiuzj> _handler;
		public static System.Action<iiuzj> Handler { get { return _handler; } set { _handler = value; } }

		#endregion
	

	#region Helper Enums

	public enum fpwne{

		cgoud = 0,

		boswv = 1,

		kpajk = 2,

	}

	#endregion	

	}

}

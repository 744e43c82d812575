namespace blhug {
	/// <summary>
	/// Calls the async callback for each ArraySegment, passing the given state object through.
	/// </summary>
	internal interface ISegmentSource<T> {
		System.Threading.Tasks.Task ForEachSegmentAsync(System.Func<System.ArraySegment<T>, object, System.Threading.Tasks.Task> callback, object state);
	}
}

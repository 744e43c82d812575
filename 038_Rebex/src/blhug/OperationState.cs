namespace blhug {
	/// <summary>
	/// Four states, with Initial as the zero default.
	/// </summary>
	internal enum OperationState {
		Initial,

		Pending,

		Completed,

		Failed,
	}
}

namespace FileSystemInternals {
	/// <summary>
	/// Serializable so it can be saved and rebuilt; since Exception implements ISerializable,
	/// rebuilding goes through the protected info/context constructor, which must remain, and any
	/// field added here must also be written in GetObjectData.
	/// </summary>
	[global::System.Serializable]
    class InternalFileSystemException : global::Rebex.IO.FileSystem.FileSystemException
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
		/// </summary>
		public InternalFileSystemException() : base() {}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
		/// </summary>
		public InternalFileSystemException(string message) : base(message) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
		/// </summary>
		public InternalFileSystemException(string message, global::System.Exception innerException) : base(message, innerException) {}
		
#region Serialization 

		/// <summary>
		/// Initializes a new instance of the <see cref="InternalFileSystemException"/> class.
		/// </summary>
		protected InternalFileSystemException(
			global::System.Runtime.Serialization.SerializationInfo info, 
			global::System.Runtime.Serialization.StreamingContext context
		) : base(info, context) { }

#endregion // Serialization 
    }
}

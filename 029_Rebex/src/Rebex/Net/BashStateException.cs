using System;
using Rebex;
using Rebex.TerminalEmulation;
using System.Runtime.Serialization;

namespace Rebex.Net
{
	/// <summary>
	/// The exception that is thrown when a method call on the specified object is invalid for its current state.
	/// </summary>
	class BashStateException : InvalidStateException
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BashStateException" /> class.
		/// </summary>
		public BashStateException() : base(CreateState())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BashStateException" /> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public BashStateException(string message) : base(message, CreateState())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BashStateException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message string.</param>
		/// <param name="innerException">
		/// <para>
		/// The inner exception.
		/// </para>
		/// <para>
		/// Pass a
		/// <see langword="null " />
		/// reference (
		/// <b>
		/// Nothing
		/// </b>
		/// in Visual Basic) if no inner exception is specified.
		/// </para>
		/// </param>
		public BashStateException(string message, Exception innerException) : base(message, innerException, CreateState())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BashStateException" /> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext" /> that contains contextual information about the source or destination.</param>
		protected BashStateException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		/// <summary>
		/// Gets extended error status.
		/// </summary>
		public override SftpStatus Status
		{
			// The status is fixed and ignores the message, inner exception and state, so callers
			// can tell this failure apart by status alone, including after deserialization.
			get { return SftpStatus.ParentObjectStateInvalid; }
		}



        /// <summary>
        /// Static so it can be called in the base constructor arguments, before the instance
        /// exists.
        /// </summary>
        private static StateInfo<BashState> CreateState()
		{
			// Every instance gets this one shared object, so anything that changes it affects all
			// instances.
			return _state;
		}
        /// <summary>
        /// Created once per type, before any constructor runs; the serialization constructor does
        /// not use it.
        /// </summary>
        private static readonly StateInfo<BashState> _state = new BashState(SshError.DataTimeout, SshMethod.SshConnectionService);
    }
}

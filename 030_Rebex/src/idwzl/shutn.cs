namespace idwzl
{
	using System;
	using System.IO;

	//
	//  NOTE: the class is used internally only, and as such, the members are not fully documented.
	//
	internal class shutn : EventArgs
	{
		private npmvn errorState;
		private lbwtm operation;
		private string remotePath;
		private long? remoteSize;
		private DateTime? remoteLastModificationTime;
		private lcoss action;
		private Stream stream;
		private bool destinationNotOwned;
		private bool simulation;
		private long transfered;


		/// <summary>
		/// Gets the operation associated with the current event.
		/// </summary>
		public lbwtm Operation
		{
			get { return operation; }
			private set { operation = value; }
		}


		/// <summary>
		/// Gets a complete path of the file.
		/// </summary>
		public string RemotePath
		{
			get { return remotePath; }
			private set { remotePath = value; }
		}


		/// <summary>
		/// Gets a file size value.
		/// </summary>
		/// <value>The file size, or <see langword="null"/> if it is not known.</value>
		public long? RemoteSize
		{
			get { return remoteSize; }
			private set { remoteSize = value; }
		}


		/// <summary>
		/// Gets a date and time of the file last modification.
		/// </summary>
		/// <value>The last modification time, or <see langword="null"/> if it is not known.</value>
		public DateTime? RemoteLastModificationTime
		{
			get { return remoteLastModificationTime; }
			private set { remoteLastModificationTime = value; }
		}


		/// <summary>
		/// Gets the action chosen for the current event.
		/// </summary>
		public lcoss Action
		{
			get { return action; }
			private set { action = value; }
		}


		/// <summary>
		/// Gets the stream the content of the file is written to.
		/// </summary>
		/// <value>Any writable stream or <see langword="null"/>.</value>
		internal Stream Stream
		{
			get
			{
				return stream;
			}
			private set
			{
				stream = value;
			}
		}


		/// <summary>
		/// Denotes if the output stream is closed when it is replaced or the request is rejected.
		/// </summary>
		internal bool DenotesDestinationIsNotOwnedByDataProcessor
		{
			get { return destinationNotOwned; }
			private set { destinationNotOwned = value; }
		}


		/// <summary>
		/// Gets a value specifying whether the operating is simulated.
		/// </summary>
		/// <value><see langword="True"/> if the operation represented by this instance of event arguments is simulated; otherwise <see langword="false"/>.</value>
		internal bool Simulation
		{
			get { return simulation; }
			// Unlike the other state, this setter is not private, so the flag may change after
			// construction.
			set { simulation = value; }
		}


		/// <summary>
		/// Accepts a data transfer by specifying a destination stream.
		/// </summary>
		/// <param name="target">The destination stream.</param>
		public void Accept(Stream target)
		{
			// check if accepted correctly, otherwise hold incorrect arbitrary behavior of the client class
			if (Operation != lbwtm.Write)
			{
				// Only a Write operation can take a destination stream. Other kinds can still be
				// rejected, since Reject has no such check.
				throw new InvalidOperationException("Accept method is enabled for new file request only.");
			}

			// check the target stream
			if (target == null)
			{
				throw new ArgumentNullException("target", "Stream cannot be null.");
			}
			// The target is checked before the current stream is touched, so a failed Accept
			// leaves the stream, the flag and the action unchanged.
			if (!target.CanWrite)
			{
				throw new ArgumentException("Stream is not writable.", "target");
			}

			// replace the stream
			if (Stream != null && DenotesDestinationIsNotOwnedByDataProcessor)
			{
				// The previous stream is closed only while the flag is set; a stream the handler
				// supplied earlier is left open when it is replaced.
				Stream.Close();
			}
			// Clearing the flag means the caller's target is never closed by a later Accept or
			// Reject on this instance; the caller keeps responsibility for it.
			DenotesDestinationIsNotOwnedByDataProcessor = false;
			Stream = target;

			// update action state
			Action = lcoss.upcvy;
		}


		/// <summary>
		/// Rejects the transfer request if any.
		/// </summary>
		public void Reject()
		{
			// The same closing rule applies as in Accept, so a stream passed through Accept
			// survives a rejection.
			if (Stream != null && DenotesDestinationIsNotOwnedByDataProcessor)
			{
				Stream.Close();
			}
			// Nulling the stream keeps a repeated Reject, or an Accept after it, from closing the
			// same stream twice.
			Stream = null;

			// update action state
			Action = lcoss.wnfuj;
		}


		/// <summary>
		/// Gets the last error details of the associated file operation.
		/// </summary>
		/// <returns>The error details, or <see langword="null"/> if no error state is associated.</returns>
		public byte[] GetLastErrorDetails()
		{
			// Null means no error was attached when the instance was built; this does not mean the
			// operation succeeded.
			if (errorState != null)
			{
				return errorState.ucsvg();
			}
			return null;
		}


		/// <summary>
		/// Gets a total number of bytes sent to the event.
		/// </summary>
		internal long Transfered
		{
			get { return transfered; }
			private set { transfered = value; }
		}


		// constructs the object instance
		internal shutn(lbwtm operation, npmvn exception, string path, long? size, DateTime? time, lcoss action, long transfered, long position, int maxmtu)
		{
			// The arguments are stored as given, with no validation; null path, size or time pass
			// straight through to the properties.
			errorState = exception;
			this.operation = operation;
			remotePath = path;
			remoteSize = size;
			remoteLastModificationTime = time;
			this.action = action;
			this.transfered = transfered;
		}
	}
}

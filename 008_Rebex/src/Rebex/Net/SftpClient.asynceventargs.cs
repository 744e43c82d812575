using System;
using Rebex.Net;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Provides data for the <see cref="Sftp.ResponseRead"/> event.
	/// </summary>
	public class SftpResponseReadEventArgs : EventArgs
	{
		private String response;

		/// <summary>
		/// Gets the response received from the server.
		/// </summary>
		/// <value>A <b>String</b> containing the response.</value>
		public String Response
		{
			get { return response; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SftpResponseReadEventArgs"/> class with the specified response.
		/// </summary>
		/// <param name="response">
		/// Response received from the server.
		/// </param>
		public SftpResponseReadEventArgs(String response)
			: base()
		{
			this.response = response;
		}
	}




	/// <summary>
	/// Provides data for the <see cref="Sftp.CommandSent"/> event.
	/// </summary>
	public class SftpCommandSentEventArgs : EventArgs
	{
		private String command;

		/// <summary>
		/// Gets the command that was sent to the server.
		/// </summary>
		/// <value>A <b>String</b> containing the command.</value>
		public String Command
		{
			get { return command; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SftpCommandSentEventArgs"/> class with the specified command.
		/// </summary>
		/// <param name="command">
		/// Command sent to the server.
		/// </param>
		public SftpCommandSentEventArgs(String command)
			: base()
		{
			this.command = command;
		}
	}




	/// <summary>
	/// Provides data for the <see cref="Sftp.StateChanged"/> event.
	/// </summary>
	public class SftpStateChangedEventArgs : EventArgs
	{
		private SftpState oldState;
		private SftpState newState;

		/// <summary>
		/// Gets the previous <see cref="Sftp.State"/>.
		/// </summary>
		/// <value>One of the <see cref="SftpState"/> values.</value>
		public SftpState OldState
		{
			get { return oldState; }
		}

		/// <summary>
		/// Gets the new <see cref="Sftp.State"/>.
		/// </summary>
		/// <value>One of the <see cref="SftpState"/> values.</value>
		public SftpState NewState
		{
			get { return newState; }
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SftpStateChangedEventArgs"/> class with the specified old and new states.
		/// </summary>
		/// <param name="oldState">
		/// Previous <see cref="Sftp.State"/> value.
		/// </param>
		/// <param name="newState">
		/// New <see cref="Sftp.State"/> value.
		/// </param>
		public SftpStateChangedEventArgs(SftpState oldState, SftpState newState)
			: base()
		{
			this.oldState = oldState;
			this.newState = newState;
		}


	}




	/// <summary>
	/// Provides data for the <see cref="Sftp.TransferProgress"/> event.
	/// </summary>
	/// <remarks>
	/// <para>
	/// <see cref="SftpTransferProgressEventArgs"/> instances are sent to the client application are not guaranteed to be
	/// valid outside the event handler - the objects may be changed after the event handler returns.
	/// </para>
	/// <para>
	/// Note that you should avoid comparing reference values of the <see cref="Id"/> property.
	/// .NET Remoting framework may change them unexpectedly without the clients knowing about it.
	/// </para>
	/// </remarks>
	public class SftpTransferProgressEventArgs : EventArgs
	{
		private object id;
		private SftpTransferState state;
		private bool finished;
		private long bytesTransferred;
		private int bytesSinceLastEvent;
		private long bytesPerSecond;
		private long bytesTotal;
		private string localPath;
		private string remotePath;


		/// <summary>
		/// Gets the unique ID of a particular transfer operation.
		/// </summary>
		/// <value>An <b>Object</b> containing the ID.</value>
		/// <remarks>
		/// Note that you should avoid comparing reference values of this property.
		/// .NET Remoting framework may change them unexpectedly without the clients knowing about it.
		/// </remarks>
		public object Id
		{
			get { return id; }
		}


		/// <summary>
		/// Gets the current state of the transfer operation.
		/// </summary>
		/// <value>One of the <see cref="SftpTransferState"/> values.</value>
		/// <seealso cref="Finished"/>
		public SftpTransferState State
		{
			get { return state; }
		}

		/// <summary>
		/// Gets a value indicating whether the transfer operation is finished.
		/// </summary>
		/// <value><b>true</b> if the transfer is finished; otherwise <b>false</b>.</value>
		/// <seealso cref="State"/>
		public bool Finished
		{
			get { return finished; }
		}


		/// <summary>
		/// Gets the overall number of bytes transferred since the transfer operation has started.
		/// </summary>
		/// <value>A <b>long</b> containing the number of bytes. When uploading or downloading a file,
		/// it corresponds to the position in the file.</value>
		/// <seealso cref="BytesSinceLastEvent"/>
		/// <seealso cref="BytesPerSecond"/>
		/// <seealso cref="BytesTotal"/>
		public long BytesTransferred
		{
			get { return bytesTransferred; }
		}

		/// <summary>
		/// Gets the number of bytes transferred since the last <see cref="Sftp.TransferProgress"/> event.
		/// </summary>
		/// <value>A <b>long</b> containing the number of bytes.
		/// While uploading or downloading a file, the value is usually equal to the size of the transfer buffer.</value>
		/// <seealso cref="BytesTransferred"/>
		/// <seealso cref="BytesPerSecond"/>
		/// <seealso cref="BytesTotal"/>
		public long BytesSinceLastEvent
		{
			get { return bytesSinceLastEvent; }
		}


		/// <summary>
		/// Gets the current transfer rate.
		/// </summary>
		/// <value>
		/// A <b>long</b> containing the number of bytes transferred per second. The value is
		/// close to zero if the transfer has not yet started.
		/// </value>
		/// <seealso cref="BytesTransferred"/>
		/// <seealso cref="BytesSinceLastEvent"/>
		/// <seealso cref="BytesTotal"/>
		public long BytesPerSecond
		{
			get { return bytesPerSecond; }
		}

		/// <summary>
		/// Gets the number of bytes to be transferred.
		/// </summary>
		/// <value>
		/// A <b>long</b> containing the overall number of bytes to be transferred.
		/// While uploading or downloading a file, it is usually the file length.
		/// </value>
		/// <seealso cref="BytesTransferred"/>
		/// <seealso cref="BytesSinceLastEvent"/>
		/// <seealso cref="BytesPerSecond"/>
		public long BytesTotal
		{
			get { return bytesTotal; }
		}

		/// <summary>
		/// Gets the percentage of the transfer that has been already done.
		/// </summary>
		/// <value>
		/// A <b>double</b> value in range <b>0.0</b> to <b>100.0</b>.
		/// Returns <b>0.0</b> if <see cref="BytesTotal"/> is <b>&lt;0</b>.
		/// </value>
		/// <seealso cref="BytesTransferred"/>
		/// <seealso cref="BytesTotal"/>
		public double ProgressPercentage
		{
			get
			{
				// A negative total means the size is unknown, so progress is reported as 0.
				if (this.bytesTotal < 0) return 0;
				if (this.bytesTransferred >= this.bytesTotal) return 100;

				double value = 100d * this.bytesTransferred;
				value /= this.bytesTotal;
				// The result is clamped to 0–100. Example: 50 of 200 bytes gives 25.0.
				value = Math.Min(100, value);
				value = Math.Max(0, value);
				return value;
			}
		}


		/// <summary>
		/// Gets the path to the local file.
		/// </summary>
		/// <value>
		/// A <b>String</b> containing the local file path.
		/// May be <b>null</b> if <b>FileName</b> was not provided.
		/// </value>
		public string LocalPath
		{
			get { return localPath; }
		}

		/// <summary>
		/// Gets the path to the remote file.
		/// </summary>
		/// <value>
		/// A <b>String</b> containing the remote file path.
		/// May be <b>null</b> if <b>FileName</b> was not provided.
		/// </value>
		public string RemotePath
		{
			get { return remotePath; }
		}


		/// <summary>
		/// Internal only; instances are built by the client and may be changed after the handler
		/// returns.
		/// </summary>
		internal SftpTransferProgressEventArgs(
			object id,
			SftpTransferState state,
			string remotePath, string localPath,
			long bytesTotal, bool finished,
			long bytesTransferred, int bytesSinceLastEvent, long bytesPerSecond)
		{
			this.id = id;
			this.state = state;
			this.finished = finished;
			this.bytesTransferred = bytesTransferred;
			this.bytesSinceLastEvent = bytesSinceLastEvent;
			this.bytesPerSecond = bytesPerSecond;
			this.localPath = localPath;
			this.remotePath = remotePath;
			this.bytesTotal = bytesTotal;
		}
	}
}

using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an error that occurred during a batch transfer.
	/// </summary>
	[Serializable]
	public class FtpBatchTransferException : FtpException
	{
		private FtpBatchTransferProblemType _problemType;
		private string _remotePath;
		private string _localPath;

		/// <summary>
		/// Gets the remote path of the file causing the problem.
		/// </summary>
		/// <value>The remote path.</value>
		public string RemotePath => _remotePath;

		/// <summary>
		/// Gets the path of the local file causing the problem.
		/// </summary>
		/// <value>The local path.</value>
		public string LocalPath => _localPath;

		/// <summary>
		/// Gets the type of problem.
		/// </summary>
		/// <value>The type of problem.</value>
		public FtpBatchTransferProblemType ProblemType => _problemType;

		/// <summary>
		/// Chosen over the System.Exception overload when the cause is an FtpException, and passes
		/// arguments to the base in the order innerException, message.
		/// </summary>
		internal FtpBatchTransferException(string message, FtpException innerException,
			FtpBatchTransferProblemType problemType, string remotePath, string localPath) : base(innerException, message)
		{
			_problemType = problemType;
			_remotePath = remotePath;
			_localPath = localPath;
		}

		internal FtpBatchTransferException(string message, System.Exception innerException,
			FtpBatchTransferProblemType problemType, string remotePath, string localPath) : base(message, innerException)
		{
			_problemType = problemType;
			_remotePath = remotePath;
			_localPath = localPath;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpBatchTransferException"></see> class with
		/// serialized data.
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context"> The contextual information about the source or destination.</param>
		protected FtpBatchTransferException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Rejects null here too; base(info, context) has already run by this point.
			if (info == null) throw new ArgumentNullException(nameof(info));

			// Keys must match GetObjectData exactly, or deserialising fails for problemType and
			// the paths come back missing.
			_problemType = (FtpBatchTransferProblemType) info.GetValue("problemType", typeof(FtpBatchTransferProblemType));
			_remotePath = info.GetString("remotePath");
			_localPath = info.GetString("localPath");
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null) throw new ArgumentNullException(nameof(info));

			// Base data is written first so the inherited state is restored along with these three
			// fields.
			base.GetObjectData(info, context);

			info.AddValue("problemType", _problemType, typeof(FtpBatchTransferProblemType));
			info.AddValue("remotePath", _remotePath, typeof(string));
			info.AddValue("localPath", _localPath, typeof(string));
		}
	}
}

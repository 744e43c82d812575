using System;
using System.Globalization;
using System.Net.Sockets;
using Rebex.IO;

namespace Rebex.Net;

/// <summary>
///   Exception thrown by <see cref="T:Rebex.Net.Sftp" /> class.
/// </summary>
public class SftpException : NetworkSessionException
{
	/// <summary>
	///   Status of the exception.
	/// </summary>
	public SftpExceptionStatus Status
	{
		get
		{
			// Data may lack the entry or hold another type, so a missing status reads as
			// unclassifiable.
			if (!(Data["SftpStatus"] is SftpExceptionStatus result))
			{
				return SftpExceptionStatus.UnclassifiableError;
			}
			return result;
		}
	}

	/// <summary>
	///   The error code returned by the remote SFTP server or other system error.
	/// </summary>
	public SftpErrorCode Code
	{
		get
		{
			// Only set for protocol errors or when copied from an inner exception; otherwise reads
			// as unknown.
			if (!(Data["SftpCode"] is SftpErrorCode result))
			{
				return SftpErrorCode.UnknownError;
			}
			return result;
		}
	}

	/// <summary>
	///   Gets the number of transferred bytes.
	/// </summary>
	public long Transferred
	{
		get
		{
			// A missing or non-long entry reads as zero bytes transferred.
			if (!(Data["Transferred"] is long result))
			{
				return 0L;
			}
			return result;
		}
	}

	/// <summary>
	///   Gets the remote path.
	/// </summary>
	public string RemotePath => Data["RemotePath"] as string;

	/// <summary>
	///   Gets the local path.
	/// </summary>
	public string LocalPath => Data["LocalPath"] as string;

	/// <summary>
	///   Gets the problem type.
	/// </summary>
	public TransferProblemType ProblemType
	{
		get
		{
			// A missing entry reads as the enum's default value.
			if (!(Data["ProblemType"] is TransferProblemType result))
			{
				return default(TransferProblemType);
			}
			return result;
		}
	}

	/// <summary>
	///   Initializes a new instance of the <see cref="T:Rebex.Net.SftpException" /> class.
	/// </summary>
	public SftpException()
		: this("Unclassifiable SFTP error.", (Exception)null, SftpExceptionStatus.UnclassifiableError)
	{
	}

	/// <summary>
	///   Initializes a new instance of the <see cref="T:Rebex.Net.SftpException" /> class with a specified error message.
	/// </summary>
	/// <param name="message">A message that describes the error.</param>
	public SftpException(string message)
		: this(message, (Exception)null, SftpExceptionStatus.UnclassifiableError)
	{
	}

	/// <summary>
	///   Initializes a new instance of the <see cref="T:Rebex.Net.SftpException" /> class with a specified error message and error status.
	/// </summary>
	/// <param name="message">A message that describes the error.</param>
	/// <param name="status">The error status</param>
	public SftpException(string message, SftpExceptionStatus status)
		: this(message, (Exception)null, status)
	{
	}

	internal SftpException(SftpException innerException)
		: this(innerException, innerException.Message)
	{
	}

	internal SftpException(SftpException innerException, string message)
		: this(innerException, message, innerException.Status)
	{
	}

	internal SftpException(SftpException innerException, string message, SftpExceptionStatus status)
		: this(message, innerException, status, innerException.Transferred)
	{
	}

	/// <summary>
	/// Copies the inner exception's server code, message, paths and problem kind so wrapping keeps
	/// them; the transferred count and status come from the arguments instead.
	/// </summary>
	internal SftpException(string message, SftpException innerException, SftpExceptionStatus status, long transferred)
		: base(message, innerException)
	{
		if (innerException != null)
		{
			Data["ProtocolCode"] = innerException.Data["ProtocolCode"];
			Data["ProtocolMessage"] = innerException.Data["ProtocolMessage"];
			Data["SftpCode"] = innerException.Data["SftpCode"];
			Data["RemotePath"] = innerException.Data["RemotePath"];
			Data["LocalPath"] = innerException.Data["LocalPath"];
			Data["ProblemType"] = innerException.Data["ProblemType"];
		}
		Data["Transferred"] = transferred;
		Data["SftpStatus"] = status;
		// Must run after SftpStatus is stored, because it reads Status to pick the parent status.
		SetParentWorkaround();
	}

	internal SftpException(SshException innerException)
		: base(innerException.GetStatusMessage(), innerException)
	{
		// Only connect failure, timeout and closed connection carry over; every other SSH status
		// becomes unclassifiable.
		SftpExceptionStatus value = ((innerException.Status == SshExceptionStatus.ConnectFailure) ? SftpExceptionStatus.ConnectFailure : ((innerException.Status == SshExceptionStatus.Timeout) ? SftpExceptionStatus.Timeout : ((innerException.Status != SshExceptionStatus.ConnectionClosed) ? SftpExceptionStatus.UnclassifiableError : SftpExceptionStatus.ConnectionClosed)));
		Data["SftpStatus"] = value;
		SetParentWorkaround();
	}

	/// <summary>
	///   Initializes a new instance of the <see cref="T:Rebex.Net.SftpException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
	/// </summary>
	/// <param name="message">A message that describes the error.</param>
	/// <param name="innerException">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
	public SftpException(string message, Exception innerException)
		: this(message, innerException, SftpExceptionStatus.UnclassifiableError)
	{
	}

	/// <summary>
	///   Initializes a new instance of the <see cref="T:Rebex.Net.SftpException" /> class with a specified error message, error status and a reference to the inner exception that is the cause of this exception.
	/// </summary>
	/// <param name="message">A message that describes the error.</param>
	/// <param name="innerException">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
	/// <param name="status">The error status</param>
	public SftpException(string message, Exception innerException, SftpExceptionStatus status)
		: base(message, innerException)
	{
		Data["SftpStatus"] = status;
		SetParentWorkaround();
	}

	internal SftpException(SocketException innerException, SftpExceptionStatus status)
		: this(SocketErrorHelper.GetMessage(innerException), innerException, status)
	{
	}

	internal SftpException(SftpPacketReader reader, int level)
		: this(reader.Code, reader.Message, level)
	{
	}

	/// <summary>
	/// Level is the SFTP protocol version; it decides which server codes get readable names.
	/// </summary>
	internal SftpException(uint code, string message, int level = 3)
		: base(GetMessage(code, message, level))
	{
		Data["SftpStatus"] = SftpExceptionStatus.ProtocolError;
		Data["SftpCode"] = GetSftpErrorCode(code);
		// The raw code is kept as an invariant-culture string, so codes with no matching error
		// code are still recorded.
		Data["ProtocolCode"] = code.ToString(CultureInfo.InvariantCulture);
		Data["ProtocolMessage"] = message;
		SetParentWorkaround();
	}

	/// <summary>
	/// An aborted operation forces the aborted status; otherwise the inner exception's status is
	/// kept.
	/// </summary>
	internal SftpException(string message, SftpException innerException, TransferProblemType problemType, string remotePath, string localPath)
		: this(innerException, message, (problemType == TransferProblemType.OperationAborted) ? SftpExceptionStatus.OperationAborted : innerException.Status)
	{
		Data["RemotePath"] = remotePath;
		Data["LocalPath"] = localPath;
		Data["ProblemType"] = problemType;
	}

	internal SftpException(string message, Exception innerException, TransferProblemType problemType, string remotePath, string localPath)
		: this(message, innerException, (problemType == TransferProblemType.OperationAborted) ? SftpExceptionStatus.OperationAborted : SftpExceptionStatus.UnclassifiableError)
	{
		Data["RemotePath"] = remotePath;
		Data["LocalPath"] = localPath;
		Data["ProblemType"] = problemType;
	}

	internal void SetTransferDetails(TransferProblemType problemType, string remotePath, string localPath)
	{
		Data["RemotePath"] = remotePath;
		Data["LocalPath"] = localPath;
		Data["ProblemType"] = problemType;
	}

	/// <summary>
	/// Mirrors the SFTP status into the base class's Status entry so code catching the base
	/// exception sees a matching status. Proxy name resolution failure maps to plain name
	/// resolution failure.
	/// </summary>
	private void SetParentWorkaround()
	{
		NetworkSessionExceptionStatus value = Status switch
		{
			SftpExceptionStatus.ConnectFailure => NetworkSessionExceptionStatus.ConnectFailure, 
			SftpExceptionStatus.ConnectionClosed => NetworkSessionExceptionStatus.ConnectionClosed, 
			SftpExceptionStatus.SocketError => NetworkSessionExceptionStatus.SocketError, 
			SftpExceptionStatus.NameResolutionFailure => NetworkSessionExceptionStatus.NameResolutionFailure, 
			SftpExceptionStatus.ProxyNameResolutionFailure => NetworkSessionExceptionStatus.NameResolutionFailure, 
			SftpExceptionStatus.ProtocolError => NetworkSessionExceptionStatus.ProtocolError, 
			SftpExceptionStatus.OperationAborted => NetworkSessionExceptionStatus.OperationAborted, 
			SftpExceptionStatus.UnclassifiableError => NetworkSessionExceptionStatus.UnknownError, 
			SftpExceptionStatus.ServerProtocolViolation => NetworkSessionExceptionStatus.ServerProtocolViolation, 
			SftpExceptionStatus.Timeout => NetworkSessionExceptionStatus.Timeout, 
			SftpExceptionStatus.AsyncError => NetworkSessionExceptionStatus.AsyncError, 
			SftpExceptionStatus.OperationFailure => NetworkSessionExceptionStatus.OperationFailure, 
			_ => NetworkSessionExceptionStatus.UnknownError, 
		};
		Data["Status"] = value;
	}

	private static string GetMessage(uint code, string message, int level)
	{
		// Codes 9 to 13 get names only at level 4 or above. Below that they read as, for example,
		// "Error 9".
		string text = code switch
		{
			1u => "End of file", 
			2u => "No such file", 
			3u => "Permission denied", 
			4u => "Failure", 
			5u => "Bad message", 
			6u => "No connection", 
			7u => "Connection lost", 
			8u => "Unsupported operation", 
			9u => (level >= 4) ? "Invalid handle" : ("Error " + code.ToString()), 
			10u => (level >= 4) ? "No such path" : ("Error " + code.ToString()), 
			11u => (level >= 4) ? "File already exists" : ("Error " + code.ToString()), 
			12u => (level >= 4) ? "Write protected" : ("Error " + code.ToString()), 
			13u => (level >= 4) ? "No media" : ("Error " + code.ToString()), 
			_ => "Error " + code.ToString(), 
		};
		// A null or empty server message gives just "Permission denied." for code 3. Otherwise
		// "Failure" with "disk full." gives "Failure; disk full." because a trailing period is
		// trimmed before one is appended.
		if (message == null || message.Length == 0)
		{
			return text + ".";
		}
		return StringHelper.Format("{0}; {1}.", text, message.TrimEnd('.'));
	}

	private static SftpErrorCode GetSftpErrorCode(uint protocolCode)
	{
		// Newer codes are folded into older error codes: 10 becomes 2, and 9, 11, 12 and 13 become
		// 4.
		switch (protocolCode)
		{
		case 10u:
			protocolCode = 2u;
			break;
		case 9u:
		case 11u:
		case 12u:
		case 13u:
			protocolCode = 4u;
			break;
		}
		// The range check must come first so that the int cast cannot wrap a large uint into a
		// negative value. Values outside the enum become unknown.
		if (protocolCode > int.MaxValue || !Enum.IsDefined(typeof(SftpErrorCode), (int)protocolCode))
		{
			return SftpErrorCode.UnknownError;
		}
		return (SftpErrorCode)protocolCode;
	}
}

/*
 * Runs the SCP exchange over one SSH channel: it sends commands, parses the server's replies and
 * moves file bodies in both directions. ReadUntil splits text replies and reads ahead into a
 * shared 2048-byte buffer. Receive hands out those leftover bytes before it reads the channel
 * again, so both readers keep the bytes in order. An upload sends a header, gets a status, sends
 * the data and its own status, then gets a final status. A download takes a parsed header, reads
 * exactly its length, then trades status bytes.
 */
using System;
using System.IO;
namespace idwzl
{
internal class irbtq
{
	private const int BufferSize = 2048;
	private readonly Rebex.Net.Scp scp;
	private readonly Rebex.Net.SshChannel channel;
	private nnowp state;
	private readonly byte[] buffer;
	private int bufferLength;
	public irbtq(Rebex.Net.Scp scp, Rebex.Net.SshChannel channel, nnowp state)
	{
		this.scp = scp;
		this.channel = channel;
		this.state = state;
		buffer = new byte[2048];
	}
	private void Send(byte[] data, int offset, int count)
	{
		channel.Send(data, offset, count);
	}
	/// <summary>
	/// Returns buffered bytes when there are any, even if fewer than count: with 10 buffered and
	/// count 4 it copies 4, keeps 6 and shifts them to the front. Only an empty buffer falls
	/// through to the channel.
	/// </summary>
	private int Receive(byte[] data, int offset, int count)
	{
		scp.btowv();
		int read = Math.Min(bufferLength, count);
		if (read > 0)
		{
			Array.Copy(buffer, 0, data, offset, read);
			bufferLength -= read;
			Array.Copy(buffer, read, buffer, 0, bufferLength);
			return read;
		}
		read = channel.Receive(data, offset, count);
		return read;
	}
	/// <summary>
	/// Returns the text before the next delimiter and drops the delimiter; bytes after it stay
	/// buffered for the next read.
	/// </summary>
	private string ReadUntil(char delimiter)
	{
		int start = 0;
		while (true)
		{
			int index;
			string result;
			for (index = start; index < bufferLength; index++)
			{
				if (buffer[index] != delimiter)
				{
					continue;
				}
				result = scp.Encoding.GetString(buffer, 0, index);
				index++;
				bufferLength -= index;
				Array.Copy(buffer, index, buffer, 0, bufferLength);
				return result;
			}
			// Resumes the scan at the old end, so bytes already checked are not checked again
			// after more arrive.
			start = bufferLength;
			int free = buffer.Length - bufferLength;
			// A full buffer with no delimiter means a field longer than 2048 bytes, treated as a
			// protocol violation.
			if (free == 0)
			{
				throw new Rebex.Net.ScpException("Unparsable server response.", Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);
			}
			// A receive of 0 bytes means the peer closed the connection.
			int received = channel.Receive(buffer, bufferLength, free);
			if (received == 0)
			{
				scp.impcu(Rebex.LogLevel.Debug, "Info", "Connection closed.");
				throw new Rebex.Net.ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
			}
			bufferLength += received;
		}
	}
	public void tazla(brscx command)
	{
		krhoi(command, false);
	}
	/// <summary>
	/// Status commands go out as a single raw byte; header and end commands go out as
	/// newline-terminated text.
	/// </summary>
	public void krhoi(brscx command, bool flag)
	{
		scp.btowv();
		try
		{
			switch (command.fdcjx)
			{
			default:
				throw new InvalidOperationException("Invalid command.");
			case gngxf.lmxog:
			case gngxf.kyzdm:
			case gngxf.zzfkp:
			{
				byte[] commandByte = new byte[1] { (byte)command.fdcjx };
				Send(commandByte, 0, 1);
				scp.impcu(Rebex.LogLevel.Info, "Command", brscx.rkgqp(command.fdcjx));
				break;
			}
			case gngxf.efene:
			case gngxf.ntxyv:
			case gngxf.pwgsr:
			case gngxf.bmzya:
			{
				byte[] data = command.eyvmk(scp.Encoding);
				Send(data, 0, data.Length);
				scp.impcu(Rebex.LogLevel.Info, "Command", command.ToString());
				break;
			}
			}
		}
		catch (Rebex.Net.SshException)
		{
			// If sending fails on a closed channel that still holds unread data, the error is
			// swallowed so the next read can still get the server's reply.
			if (channel.State == Rebex.Net.SshChannelState.ConnectionClosed && channel.Available > 0)
			{
				return;
			}
			throw;
		}
	}
	internal brscx ccabe()
	{
		return ctemx(false);
	}
	/// <summary>
	/// Reads one command byte, then the rest of its line in a form set by that command; with
	/// allowClosed, a clean close yields null instead of an exception.
	/// </summary>
	internal brscx ctemx(bool allowClosed)
	{
		byte[] commandByte = new byte[1];
		int received = Receive(commandByte, 0, 1);
		if (received == 0)
		{
			scp.impcu(Rebex.LogLevel.Debug, "Info", "Connection closed.");
			if (allowClosed)
			{
				return null;
			}
			throw new Rebex.Net.ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
		}
		gngxf command = (gngxf)commandByte[0];
		switch (command)
		{
		default:
		{
			scp.uxehy(Rebex.LogLevel.Info, "Response", "{0}", brscx.rkgqp(command));
			throw new InvalidOperationException("Invalid command.");
		}
		case gngxf.bmzya:
		{
			ReadUntil('\n');
			scp.uxehy(Rebex.LogLevel.Info, "Response", "{0}", brscx.rkgqp(command));
			return new brscx(command);
		}
		case gngxf.pwgsr:
		{
			// Parses a line like 100 0 200 0: the first field is the modification time, the second
			// is skipped, the third is the access time, and the rest up to the newline is dropped.
			string modificationText = ReadUntil(' ');
			ReadUntil(' ');
			string accessText = ReadUntil(' ');
			ReadUntil('\n');
			long modificationTime;
			long accessTime;
			try
			{
				modificationTime = long.Parse(modificationText);
				accessTime = long.Parse(accessText);
			}
			catch (FormatException innerException3)
			{
				throw new Rebex.Net.ScpException("Unparsable server response.", innerException3, Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);
			}
			brscx timeResponse = new brscx(command, modificationTime, accessTime);
			scp.uxehy(Rebex.LogLevel.Info, "Response", "{0}", timeResponse);
			return timeResponse;
		}
		case gngxf.lmxog:
		{
			scp.uxehy(Rebex.LogLevel.Info, "Response", "{0}", brscx.rkgqp(command));
			return new brscx(command);
		}
		case gngxf.ntxyv:
		case gngxf.efene:
		{
			// For a header such as 0644 1234 name, mode is 0644, length is 1234 and the file name
			// is everything up to the newline, spaces included.
			string mode = ReadUntil(' ');
			string lengthText = ReadUntil(' ');
			long length;
			try
			{
				length = long.Parse(lengthText);
			}
			catch (FormatException innerException2)
			{
				throw new Rebex.Net.ScpException("Unparsable server response.", innerException2, Rebex.Net.ScpExceptionStatus.ServerProtocolViolation);
			}
			string fileName = ReadUntil('\n');
			brscx entryResponse = new brscx(command, mode, length, fileName);
			scp.uxehy(Rebex.LogLevel.Info, "Response", "{0}", entryResponse);
			return entryResponse;
		}
		case gngxf.kyzdm:
		case gngxf.zzfkp:
		{
			string message = ReadUntil('\n');
			scp.uxehy(Rebex.LogLevel.Info, "Response", "{0}{1}", brscx.rkgqp(command), message);
			// Warning and fatal replies both end the operation with the server's message as the
			// exception text.
			throw new Rebex.Net.ScpException(message, Rebex.Net.ScpExceptionStatus.ProtocolError);
		}
		}
	}
	internal long bqapa(string localPath, string remotePath, string fileName, Stream input, long length)
	{
		long transferred = 0L;
		int chunkSize = 8192;
		byte[] data = new byte[chunkSize];
		// The header always gives mode 0644, and the server must answer with lmxog before any data
		// is sent.
		tazla(new brscx(gngxf.efene, "0644", length, fileName));
		brscx response = ccabe();
		if (response.fdcjx != gngxf.lmxog)
		{
			throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}
		scp.uxehy(Rebex.LogLevel.Info, "Info", "Uploading {0} bytes of data.", length);
		scp.yutmn(Rebex.Net.ScpTransferState.Uploading, remotePath, localPath, false, 0L, 0, state);
		int read;
		while (true)
		{
			read = data.Length;
			// With a known length each read is capped at what remains: for 10000 bytes it reads
			// 8192, then 1808, then stops without calling Read. A negative length reads until the
			// stream returns 0.
			if (length >= 0)
			{
				read = (int)Math.Min(length - transferred, read);
			}
			if (read > 0)
			{
				read = input.Read(data, 0, read);
				// A zero read before the advertised length is reached means the source shrank
				// during the upload.
				if (read == 0 && length >= 0)
				{
					throw new Rebex.Net.ScpException("Local file changed while uploading.", Rebex.Net.ScpExceptionStatus.OperationFailure);
				}
			}
			if (read == 0)
			{
				break;
			}
			Send(data, 0, read);
			scp.uxehy(Rebex.LogLevel.Verbose, "Command", "({0} bytes)", read);
			transferred += read;
			scp.yutmn(Rebex.Net.ScpTransferState.Uploading, remotePath, localPath, false, transferred, read, state);
		}
		scp.yutmn(Rebex.Net.ScpTransferState.Uploading, remotePath, localPath, true, transferred, 0, state);
		tazla(new brscx(gngxf.lmxog));
		response = ccabe();
		if (response.fdcjx != gngxf.lmxog)
		{
			throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}
		return transferred;
	}
	internal long ipmcb(string remotePath, string localPath, brscx header, Stream output)
	{
		long transferred = 0L;
		byte[] data = new byte[16384];
		int read = 0;
		long remaining;
		while (true)
		{
			remaining = header.mtshg - transferred;
			if (remaining == 0)
			{
				break;
			}
			scp.yutmn(Rebex.Net.ScpTransferState.Downloading, remotePath, localPath, false, transferred, read, state);
			read = (int)Math.Min(remaining, data.Length);
			read = Receive(data, 0, read);
			if (read == 0)
			{
				scp.impcu(Rebex.LogLevel.Debug, "Info", "Connection closed.");
				throw new Rebex.Net.ScpException("The server has closed the connection.", Rebex.Net.ScpExceptionStatus.ConnectionClosed);
			}
			scp.uxehy(Rebex.LogLevel.Verbose, "Response", "({0} bytes)", read);
			transferred += read;
			output.Write(data, 0, read);
		}
		scp.yutmn(Rebex.Net.ScpTransferState.Downloading, remotePath, localPath, true, transferred, read, state);
		// The server sends its status after the body, and this side answers with lmxog only after
		// that check passes.
		brscx response = ccabe();
		if (response.fdcjx != gngxf.lmxog)
		{
			throw new Rebex.Net.ScpException("Unclassifiable SCP error.", Rebex.Net.ScpExceptionStatus.ProtocolError);
		}
		tazla(new brscx(gngxf.lmxog));
		return transferred;
	}
	public void zgzsv()
	{
		channel.Shutdown();
	}
}
}

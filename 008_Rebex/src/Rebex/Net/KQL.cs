/*
 * Speaks the SCP protocol over one SSH channel: it sends status bytes and text records, parses the
 * server's replies into SQL objects, and streams file bodies in both directions. ReceiveTextPacket
 * may read past a delimiter, so the surplus stays in receiveBuffer and Receive hands it out before
 * it reads the channel again; both file data and the next reply depend on that order. An upload
 * sends the C record, waits for OK, sends the bytes, then exchanges OK bytes. A download starts
 * after the caller has already received the C record and ends with the server's OK followed by
 * ours.
 */
using System;
using Rebex.IO;
using Rebex.Net;
using System.IO;
using System.Text;

namespace Rebex.Net
{
	internal class KQL
	{
		/// <summary>
		/// Capacity of the read-ahead buffer; a single text field longer than this cannot be parsed
		/// and raises a protocol-violation ScpException in ReceiveTextPacket.
		/// </summary>
		const int BufferSize = 2048;

		private readonly Scp owner;
		private readonly SshChannel channel;
		private WQL transfer;

		/// <summary>
		/// Bytes read from the channel past the last parsed delimiter live here, at indexes 0 to
		/// bufferedCount-1, until Receive or ReceiveTextPacket consumes them.
		/// </summary>
		private readonly byte[] receiveBuffer;
		private int bufferedCount;

		public KQL( Scp creator, SshChannel channel, WQL transfer )
		{
			owner = creator;
			this.channel = channel;
			this.transfer = transfer;
			receiveBuffer = new byte[BufferSize];
		}

		private void Send( byte[] buffer, int offset, int count )
		{
			channel.Send( buffer, offset, count );
		}

		/// <summary>
		/// Serves read-ahead bytes before touching the channel and then returns just those, even if
		/// fewer than count; only with an empty buffer does it read from the channel. Example: with
		/// 5 buffered bytes and count 3, it copies 3, shifts the remaining 2 down to index 0 and
		/// returns 3.
		/// </summary>
		private int Receive( byte[] buffer, int offset, int count )
		{
			owner.XUH();

			int n = Math.Min( bufferedCount, count );
			if ( n > 0 )
			{
				Array.Copy( receiveBuffer, 0, buffer, offset, n );
				bufferedCount -= n;
				Array.Copy( receiveBuffer, n, receiveBuffer, 0, bufferedCount );
				return n;
			}

            n = channel.Receive(buffer, offset, count);
			return n;
		}

		/// <summary>
		/// Returns the text before the next delimiter byte, decoded with owner.Encoding, and drops
		/// the delimiter itself. The delimiter is compared as a single byte, so it must be a
		/// one-byte character.
		/// </summary>
		private string ReceiveTextPacket( char delimiter )
		{
            int startIndex = 0;
			while ( true )
			{
                // Scanning resumes at startIndex, so bytes already checked in an earlier pass are
                // not searched again after more data arrives.
                for (int i = startIndex; i < bufferedCount; i++)
				{
					if ( receiveBuffer[i] != delimiter ) continue;

					string text = owner.Encoding.GetString( receiveBuffer, 0, i );
					i++;
					bufferedCount -= i;
					Array.Copy( receiveBuffer, i, receiveBuffer, 0, bufferedCount );
					return text;
				}
                startIndex = bufferedCount;
				int availb = receiveBuffer.Length - bufferedCount;
				// A full buffer with no delimiter means the field is longer than BufferSize.
				if ( availb == 0 ) throw new ScpException( "Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation );
				int n = channel.Receive( receiveBuffer, bufferedCount, availb );
				if ( n == 0 ) throw new ScpException( "The server has closed the connection.", ScpExceptionStatus.ConnectionClosed );
				bufferedCount += n;
			}
		}

		public void SendRequest( SQL command )
		{
			SendRequest( command, false );
		}

		/// <summary>
		/// Status codes go out as one raw byte equal to the command value; record commands are sent
		/// as their text form plus a newline from SQL.GetBytes. Any other command raises
		/// InvalidOperationException.
		/// </summary>
		public void SendRequest( SQL command, bool ignoreConnectionClosed )
		{
			owner.XUH();
			try
			{
				switch ( command.Command )
				{
					case BQL.ConfirmProcessing:
					case BQL.SetWarning:
					case BQL.SetFatalError:
						byte[] code = new byte[] { (byte)command.Command };
						Send( code, 0, 1 );
						owner.IK( LogLevel.Info, "Command", SQL.GetCommandString( command.Command ) );
						break;

					case BQL.CreateFile:
					case BQL.CreateDirectory:
					case BQL.FinishDirectory:
					case BQL.SetTime:
						byte[] data = command.GetBytes( owner.Encoding );
						Send( data, 0, data.Length );
						owner.IK( LogLevel.Info, "Command", command.ToString() );
						break;

					default:
						throw new InvalidOperationException( "Invalid command." );
				}
			}
			catch ( SshException )
			{
				// An SshException is swallowed only when the channel is closed and still holds
				// received data, which leaves that data for the next ReceiveResponse; otherwise it
				// is rethrown.
				if ( channel.State == SshChannelState.Closed )
				{
					if ( channel.Available > 0 ) return;
				}
				throw;
			}
		}

		internal SQL ReceiveResponse()
		{
			return ReceiveResponse( false );
		}

		/// <summary>
		/// Reads one command byte, then the rest of its line when the command has one. Warnings and
		/// fatal errors never return: their message line becomes a ProtocolError ScpException. A
		/// zero-byte read means the connection closed; with ignoreConnectionClosed it returns null
		/// instead of throwing.
		/// </summary>
		internal SQL ReceiveResponse( bool ignoreConnectionClosed )
		{
			byte[] buffer = new byte[1];
			int n = Receive( buffer, 0, 1 );

			if ( n == 0 ) // unlikely
			{
				owner.IK( LogLevel.Debug, "Info", "Connection closed." );
				if ( ignoreConnectionClosed ) return null;
				throw new ScpException( "The server has closed the connection.", ScpExceptionStatus.ConnectionClosed );
			}

			BQL command = (BQL)buffer[0];

			switch ( command )
			{
				case BQL.ConfirmProcessing:
					owner.IK( LogLevel.Info, "Response", "{0}", SQL.GetCommandString( command ) );
					return new SQL( command );

				// The rest of the line after the end-directory byte is read and discarded.
				case BQL.FinishDirectory:
					ReceiveTextPacket( '\n' );
					owner.IK( LogLevel.Info, "Response", "{0}", SQL.GetCommandString( command ) );
					return new SQL( command );

				case BQL.SetWarning:
				case BQL.SetFatalError:
					string message = ReceiveTextPacket( '\n' );
					owner.IK( LogLevel.Info, "Response", "{0}{1}", SQL.GetCommandString( command ), message );
					throw new ScpException( message, ScpExceptionStatus.ProtocolError );

				// Parses a record such as "C0644 10 a.txt\n" into mode "0644", length 10 and name
				// "a.txt"; a non-numeric length is a protocol violation.
				case BQL.CreateFile:
				case BQL.CreateDirectory:
					string mode = ReceiveTextPacket( ' ' );
					string lengthText = ReceiveTextPacket( ' ' );
					long length;
					if ( !long.TryParse( lengthText, out length ) ) throw new ScpException( "Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation );
					string fileName = ReceiveTextPacket( '\n' );
					SQL file = new SQL( command, mode, length, fileName );
					owner.IK( LogLevel.Info, "Response", "{0}", file );
					return file;

                // Parses "T<mtime> 0 <atime> 0\n", keeping the first and third fields and
                // discarding the two zero fields.
                case BQL.SetTime:
					string modificationText = ReceiveTextPacket( ' ' );
					ReceiveTextPacket( ' ' );
					string accessText = ReceiveTextPacket( ' ' );
					ReceiveTextPacket( '\n' );
					long modificationDate;
					if ( !long.TryParse( modificationText, out modificationDate ) ) throw new ScpException( "Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation );
					long accessDate;
					if ( !long.TryParse( accessText, out accessDate ) ) throw new ScpException( "Unparsable server response.", ScpExceptionStatus.ServerProtocolViolation );
					SQL dates = new SQL( command, modificationDate, accessDate );
					owner.IK( LogLevel.Info, "Response", "{0}", dates );
					return dates;

				default:
					owner.IK( LogLevel.Info, "Response", "{0}", SQL.GetCommandString( command ) );
					throw new InvalidOperationException( "Invalid command." );
			}
		}

		/// <summary>
		/// Sends the file record, waits for OK, streams the data, then sends an OK byte and waits
		/// for the server's OK; returns the number of bytes sent. A negative length means an
		/// unknown size, and reading then stops only when the stream returns 0.
		/// </summary>
		internal long PerformUpload( string localPath, string remotePath, string remoteName, Stream localFile, long length )
		{
			long nbytes = 0;
			int maxPacket = 8192;
			byte[] buffer = new byte[maxPacket];
			SendRequest( new SQL( BQL.CreateFile, "0644", length, remoteName ) );
			SQL response = ReceiveResponse();
			if ( response.Command != BQL.ConfirmProcessing ) throw new ScpException( "Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError );

			owner.IK( LogLevel.Info, "Info", "Uploading {0} bytes of data.", length );
			owner.DS( ScpTransferState.Uploading, remotePath, localPath, false, 0, 0, transfer );

			int count;
			while ( true )
			{
				count = buffer.Length;
				// With a known length each chunk is capped at the bytes still owed. Example:
				// length 10000 with the 8192-byte buffer gives chunks of 8192 and 1808, then count
				// 0 ends the loop.
				if ( length >= 0 )
				{
					count = (int)Math.Min( length - nbytes, count );
				}

				if ( count > 0 )
				{
					count = localFile.Read( buffer, 0, count );
					// A stream that ends before the announced length cannot match the size already
					// sent in the record, so the upload fails here.
					if ( count == 0 && length >= 0 )
						throw new ScpException( "Local file changed while uploading.", ScpExceptionStatus.OperationFailure );
				}

				if ( count == 0 )
				{
					owner.DS( ScpTransferState.Uploading, remotePath, localPath, true, nbytes, 0, transfer );
					SendRequest( new SQL( BQL.ConfirmProcessing ) );
					response = ReceiveResponse();
					if ( response.Command != BQL.ConfirmProcessing ) throw new ScpException( "Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError );
					return nbytes;
				}

				Send( buffer, 0, count );
				owner.IK( LogLevel.Verbose, "Command", "({0} bytes)", count );
				nbytes += count;
				owner.DS( ScpTransferState.Uploading, remotePath, localPath, false, nbytes, count, transfer );
			}
		}

		/// <summary>
		/// Expects the caller to have already received the file record passed in file. Reads
		/// exactly file.FileLength bytes into localFile, then requires the server's OK byte and
		/// answers with OK; returns the bytes written.
		/// </summary>
		internal long PerformDownload( string remotePath, string localPath, SQL file, Stream localFile )
		{
			long nbytes = 0;
			byte[] buffer = new byte[128 * 128];
			int count = 0;
			while ( true )
			{
				long remaining = file.FileLength - nbytes;
				if ( remaining == 0 )
				{
					owner.DS( ScpTransferState.Downloading, remotePath, localPath, true, nbytes, count, transfer );
					break;
				}

				owner.DS( ScpTransferState.Downloading, remotePath, localPath, false, nbytes, count, transfer );

				// Each read asks for at most the bytes left or 16384; Receive may return fewer,
				// and zero means the server closed the connection mid-file.
				count = (int)Math.Min( remaining, buffer.Length );
				count = Receive( buffer, 0, count );
				if ( count == 0 )
				{
					owner.IK( LogLevel.Debug, "Info", "Connection closed." );
					throw new ScpException( "The server has closed the connection.", ScpExceptionStatus.ConnectionClosed );
				}

				owner.IK( LogLevel.Verbose, "Response", "({0} bytes)", count );

				nbytes += count;
				localFile.Write( buffer, 0, count );
			}

			// The status byte is read only after exactly FileLength data bytes, so it is never
			// taken for file content.
			SQL transfered = ReceiveResponse();
			if ( transfered.Command != BQL.ConfirmProcessing ) throw new ScpException( "Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError );

			SendRequest( new SQL( BQL.ConfirmProcessing ) );
			return nbytes;
		}

		public void Shutdown()
		{
			channel.Shutdown();
		}
	}
}

using System;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net;

namespace ntcst;

/// <summary>
/// Represents the base class for the handling of SSH protocol messages.
/// </summary>
internal abstract partial class ahwmh : ztgoa, IAsyncDisposable
{
	/// <summary>
	/// Processes the received data and returns the number of bytes needed for the next step.
	/// </summary>
	private async ValueTask<int> jmzxy()
	{
		ajuko packetType = default;

		switch (nogxt())
		{
			case oeggi.ghlku:
				// already disconnected
				gbhiz(wktdp.iqnzn, "Session closed.");
				return 0;
			case oeggi.lavtw:
				return await jurmf().ConfigureAwait(false);
		}

		SshException sshError = null;
		Exception error = null;
		try
		{
			byte[] buffer = tkmof.psjvu();
			int offset = tkmof.btcwq;

			// mkgqv is zero while no packet length has been read; it keeps the parsed length
			// across calls that return early to wait for more data.
			if (mkgqv == 0)
			{
				// parse packet length
				int filled = xdmdn.qtthd(buffer, offset, xdmdn.jsutv);
				mkgqv = xdmdn.bawfx(buffer, offset, filled);
				if (mkgqv > wumzq)
				{
					// packet too long
					throw new SshException(
						false,
						fkgzs.evpgf,
						iifix.pwsfm("Received packet is too long ({0} bytes).", mkgqv)
					)
					.OnlyLogMessage();
				}

				// A length below the header size cannot hold a header, so it is rejected along
				// with lengths above wumzq.
				if (mkgqv < xdmdn.jsutv)
				{
					// packet too short
					throw new SshException(
						false,
						fkgzs.evpgf,
						iifix.pwsfm("Received packet is too short ({0} bytes).", mkgqv)
					)
					.OnlyLogMessage();
				}
			}

			// get more data if a part of the packet is not in the buffer yet
			if (mkgqv > (tkmof.dybsg - tkmof.btcwq))
			{
				// The caller reads until this many bytes are available, then calls again with
				// mkgqv still set.
				return mkgqv;
			}

			// decrypts packet's payload
			int length = xdmdn.cgoxs(new ArraySegment<byte>(buffer, offset, mkgqv), out byte[] payload);

			mpcuw result;
			using (qesys.wsvlx(wnmze.ntyzp(payload, 0, length)))
			{
				// filter out bad requests
				int sequence = xdmdn.tfate;
				// The packet is consumed from the receive buffer before it is processed, so a
				// throwing handler cannot make the same bytes be read again.
				tkmof.tanwp(mkgqv);
				packetType = (ajuko)qesys.zjnag();
				result = await fscqb(qesys, packetType, sequence).ConfigureAwait(false);
				// Reset so that an error after processing is not logged against this packet type.
				packetType = default;
			}

			switch (result)
			{
				case mpcuw.pqswy:
					// stop the loop
					atrrc(wktdp.iqnzn, "Stopping session. Disconnect requested by the {0}.", gfjhs);
					break;
				case mpcuw.uemxq:
					// stop the loop
					gbhiz(wktdp.iqnzn, "Stopping session. Unexpected SSH packet received.");
					break;
				case mpcuw.ccbjk:
					// reset data internal counter
					mkgqv = 0;
					return xdmdn.jsutv;
				default:
					// stop the loop
					atrrc(wktdp.crsvy, "Stopping session. Unexpected result {0}.", result);
					break;
			}

			await kbifw(null, ihcru.ilmxg).ConfigureAwait(false);
			return 0;
		}
		catch (SshException ex)
		{
			sshError = ex;
			error = ex;

			// log error
			if (!sshError.WasLogged)
			{
				if (sshError.LogMessageOnly)
					gbhiz(wktdp.crsvy, error.Message);
				else
					xqnzn(wktdp.crsvy, "{0} Error: {1}", error.Message, error);
			}
		}
		catch (Exception e)
		{
			error = e;
			sshError = null;

			// log application error
			if (packetType == default)
				atrrc(wktdp.crsvy, "Error while processing packet: {0}", error);
			else
				xqnzn(wktdp.crsvy, "Error while processing packet {0}: {1}", ufevo.kusuy(packetType), error);
		}

		// A failure while sending the disconnect notice is only logged, so the session is still
		// stopped below.
		try
		{
			// Only errors marked public have their message passed to the remote side; any other
			// error is reported as a generic internal error.
			if (sshError != null && sshError.IsPublic)
			{
				// send SSH_MSG_DISCONNECT to client
				await zhayk(sshError.Message, sshError.Reason).ConfigureAwait(false);
			}
			else if (error is not SocketException)
			{
				// send internal error to client (but not for network errors)
				await zhayk("Internal server error.", fkgzs.ptfxg).ConfigureAwait(false);
			}
		}
		catch (SshException nestedException)
		{
			// log any nested exception except for sendDisconnect error
			if (!nestedException.WasLogged)
				atrrc(wktdp.crsvy, "Nested error in ProcessSafeAsync exception handler: {0}", nestedException);
		}
		catch (Exception nestedException)
		{
			// log any nested exception
			atrrc(wktdp.crsvy, "Nested error in ProcessSafeAsync exception handler: {0}", nestedException);
		}

		await kbifw(error, ihcru.ilmxg).ConfigureAwait(false);
		return 0;
	}

	/// <summary>
	/// Receives client's software version and replies to server's software version.
	/// </summary>
	private async ValueTask<int> jraxj()
	{
		// read remote protocol version
		fdobv<byte> buffer = tkmof.xznzu();
		buffer = buffer.czjfo(0, tkmof.dybsg);

		// find <LF>
		int lfIndex = buffer.fpfid(10);
		if (lfIndex < 0)
		{
			if (tkmof.dybsg >= ygxah)
			{
				string message = "Invalid SSH identification string (too long).";
				gbhiz(wktdp.iqnzn, message);
				var tooLongError =
					new SshException(
						logMessageOnly: true,
						reason: fkgzs.spthu,
						message: message
					);
				tooLongError.MarkAsLogged();
				throw tooLongError;
			}

			// read more data
			return tkmof.dybsg + 1;
		}

		string identification = null;
		byte[] rawIdentification = null;
		bool parsed = false;

		// try to parse client's identification ("SSH-xxx" string)
		if (lfIndex > 3)
		{
			int idLength = lfIndex;
			// The identification line may end in CR LF or in LF alone; the CR is stripped so it is
			// not part of the stored identification.
			if (tkmof[idLength - 1] == 13) // <CR>
				--idLength;

			rawIdentification = tkmof.bcqkl(idLength);

			identification = aluus.rgcxg(Encoding.UTF8, rawIdentification, 0, idLength);
			if (identification.StartsWith("SSH-", StringComparison.Ordinal))
			{
				// throw away remote identification message
				tkmof.tanwp(lfIndex + 1 - idLength);
				parsed = true;
			}
		}

		// check if protocol parsed contains "SSH-" at the beginning
		if (!parsed)
		{
			string message = "Invalid SSH identification string (unknown protocol).";
			gbhiz(wktdp.iqnzn, message);
			var unknownProtocolError =
				new SshException(
					logMessageOnly: true,
					reason: fkgzs.spthu,
					message: message
				);
			unknownProtocolError.MarkAsLogged();
			throw unknownProtocolError;
		}

		// save remote identification message
		lock (tfkgs)
			tdnfz = rawIdentification;

		// get remote SSH software and version
		atrrc(wktdp.qeppi, "Remote SSH version: {0}", identification);

		// check if server supports remote protocol version
		if (!identification.StartsWith("SSH-1.99-", StringComparison.Ordinal) &&
			!identification.StartsWith("SSH-2.0-", StringComparison.Ordinal))
		{
			atrrc(wktdp.iqnzn, "Unsupported SSH protocol version '{0}'.", identification);
			var unsupportedError =
				new SshException(
					logMessageOnly: true,
					reason: fkgzs.spthu,
					message: "Unsupported SSH protocol version."
				);
			unsupportedError.MarkAsLogged();
			throw unsupportedError;
		}

		// protocol matches, move forward
		lock (tfkgs)
			btwan = oeggi.gimri;

		// send local SSH software and version
		beuen(identification);

		await gflzr().ConfigureAwait(false);

		// After the greeting, the next read needs only enough bytes for a binary packet length
		// header.
		return xdmdn.jsutv;
	}

	/// <summary>
	/// Sends the SSH disconnection message and then disposes the session.
	/// </summary>
	private async Task SendDisconnectAndDisposeAsync()
	{
		try
		{
			await zhayk("Session closed.", fkgzs.ptfxg).ConfigureAwait(false);
		}
		catch (Exception error)
		{
			// log any exception
			atrrc(wktdp.crsvy, "Error while calling SendDisconnectAsync: {0}", error);
		}

		// Disposal runs even when the disconnect notice fails.
		await DisposeAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Waits until the background operations (reading and writing) are completed.
	/// </summary>
	internal async Task WaitForBackgroundOperationsAsync()
	{
		rutlk operations = await gflzr().ConfigureAwait(false);
		await operations.wbjlz.ConfigureAwait(false);
	}

	/// <summary>
	/// Sends SSH disconnection message and then stops the message exchange.
	/// </summary>
	private async ValueTask xddxf(string message, fkgzs reason)
	{
		try
		{
			await zhayk(message, reason).ConfigureAwait(false);
		}
		catch (Exception e)
		{
			// log any exception
			atrrc(wktdp.qeppi, "Unexpected exception in SendDisconnectAndStopSessionCoreAsync-SendDisconnectAsync: {0}", e);
		}

		// The error is marked as logged so stopping the session does not log this reason again.
		await kbifw(
			new SshException(
				logMessageOnly: true, 
				reason: reason, 
				message: message
			)
			.MarkAsLogged(),
			ihcru.uvlys
		)
		.ConfigureAwait(false);
	}

	/// <summary>
	/// Sends the disconnection message to the remote side unless the session is already closed.
	/// </summary>
	private async ValueTask zhayk(string message, fkgzs reason)
	{
		oeggi state = nogxt();
		// The remote side is not told twice: a closed session or a set sjxyj.zbmgc skips sending,
		// and the finally below always calls sjxyj.hjcvp(null) once a send was attempted.
		if (state == oeggi.ghlku || sjxyj.zbmgc)
			return;

		try
		{
			try
			{
				// A zero state means no identification has been exchanged, so no packet framing
				// exists yet and the text goes out raw; states 2 to 4 get an SSH_MSG_DISCONNECT
				// packet, any other state sends nothing.
				if (state == default(oeggi))
				{
					// identification not exchanged yet, send the message as plain text
					byte[] data = Encoding.ASCII.GetBytes(message);
					if (sjxyj.aerqf())
						await ((yygpu)fqhlj).uwunt(new ArraySegment<byte>(data, 0, data.Length)).ConfigureAwait(false);
				}
				else if (state >= (oeggi)2 && state <= (oeggi)4)
				{
					// send SSH_MSG_DISCONNECT packet
					jqxel packet = new jqxel(reason, message);
					if (sjxyj.aerqf())
						await gezqh(packet).ConfigureAwait(false);
				}
			}
			catch (ObjectDisposedException)
			{
				gbhiz(wktdp.qeppi, "Disconnect message not sent, session already closed.");
			}
			catch (SocketException socketError)
			{
				int errorCode = oxbjx.hhyxr(socketError);
				// 10053 is the Windows code for a connection aborted by the local host; only that
				// one is treated as an already closed session, every other socket error is
				// rethrown with its extracted code.
				if (errorCode != 10053)
					throw new SocketException(errorCode);

				gbhiz(wktdp.qeppi, "Disconnect message not sent, session already closed.");
			}
			catch (SshException)
			{
				throw;
			}
			catch (Exception error)
			{
				atrrc(wktdp.crsvy, "Unexpected exception in SendDisconnectAsync: {0}", error);
				throw;
			}
		}
		finally
		{
			sjxyj.hjcvp(null);
		}
	}
}

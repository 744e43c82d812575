/*
 * Models channel payloads that derive from SshChannelPayload rather than vhsas; the base records
 * the ggrgr packet type and each subclass writes its body through Write. SshChannelRequest is
 * either parsed from a reader, with the fields read chosen by request type, or built to send a
 * command or an exit status. SshChannelWindowAdjust carries only the number of bytes added to the
 * window.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using System;

namespace wvwnv
{
	internal abstract class SshChannelPayload
	{
		public abstract void Write(eqbcw writer);

		private readonly ggrgr packetType;

		public ggrgr PacketType => packetType;

		public SshChannelPayload(ggrgr packetType)
		{
			this.packetType = packetType;
		}
	}

	class SshChannelRequest : SshChannelPayload
	{
		private string requestType;
		private bool wantReply;
		private int? exitStatus;
		private string command;
		private int columns;
		private int rows;

		public string RequestType => requestType;

		public string Command => command;

		public bool WantReply => wantReply;

		public int Columns => columns;

		public int Rows => rows;

		public override void Write(eqbcw writer)
		{
			writer.aspsr(requestType);
			writer.lqfvz(wantReply);
			// Only fields that were set are written: a command when non-null and an exit status
			// when present. For example, a request built with an exit status writes its name,
			// false and the status.
			if (command != null)
			{
				writer.aspsr(command);
			}
			if (exitStatus.HasValue)
			{
				writer.cocdn(exitStatus.Value);
			}
		}

		public SshChannelRequest(eqbcw src)
			: base(ggrgr.djodf)
		{
			try
			{
				requestType = src.pwgmb();
				wantReply = src.nqshm();
				// Unknown request types and "shell" leave every optional field at its default, so
				// Command is null and Columns and Rows are zero.
				switch (requestType)
				{
					case "shell":
						break;

					case "exec":
					case "subsystem":
						command = src.pwgmb();
						break;

					case "pty-req":
						// For "pty-req" the first string read is kept in command, followed by the
						// column and row counts.
						command = src.pwgmb();
						columns = src.xfbyb();
						rows = src.xfbyb();
						// the rest is ignored
						break;

					case "window-change":
						columns = src.xfbyb();
						rows = src.xfbyb();
						// pixel dimensions are ignored
						src.xfbyb();
						src.xfbyb();
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshChannelRequest(string requestName, string command)
			: base(ggrgr.djodf)
		{
			requestType = requestName;
			this.command = command;
			// Command requests always ask for a reply, while exit-status requests built by the
			// next constructor never do.
			wantReply = true;
		}

		public SshChannelRequest(string requestName, int exitstatus)
			: base(ggrgr.djodf)
		{
			requestType = requestName;
			wantReply = false;
			exitStatus = exitstatus;
		}
	}

	class SshChannelWindowAdjust : SshChannelPayload
	{
		private readonly uint bytesToAdd;

		public override void Write(eqbcw writer)
		{
			writer.rtrrh(bytesToAdd);
		}

		public SshChannelWindowAdjust(uint bytesToAdd)
			: base(ggrgr.ghjge)
		{
			this.bytesToAdd = bytesToAdd;
		}
	}
}

/*
 * Channel open failure message: a recipient channel, a reason code, a description and a language
 * tag. oubpq turns the reason and description into readable text, and ToString puts a fixed
 * sentence in front of it.
 */
namespace ntcst
{
	using System;

	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class ybwev : ofedc
	{
		private int recipientChannel;
		public int wkniu
		{
			get
			{
				return this.recipientChannel;
			}
		}

		private SSH_OPEN_RESULT reasonCode;
		public SSH_OPEN_RESULT ldhoh
		{
			get
			{
				return this.reasonCode;
			}
		}

		private string description;
		public string oykac
		{
			get
			{
				return this.description;
			}
		}

		protected override void ipmqy(nbuvr writer)
		{
			writer.vzoxl(this.recipientChannel);
			writer.vzoxl((int)this.reasonCode);
			writer.mnqlp(this.description);
			// An empty language tag is written; the reader reads the tag and discards it.
			writer.mnqlp("");
		}

		public ybwev(nbuvr reader)
			: base(ajuko.ojuru)
		{
			try
			{
				this.recipientChannel = reader.mfyfg();
				this.reasonCode = (SSH_OPEN_RESULT)reader.mfyfg();
				this.description = reader.talqb();
				reader.talqb();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public ybwev(int recipientChannel, SSH_OPEN_RESULT reasonCode, string description)
			: base(ajuko.ojuru)
		{
			this.recipientChannel = recipientChannel;
			this.reasonCode = reasonCode;
			this.description = description;
		}

		public override string ToString()
		{
			return "Unable to open channel. " + this.oubpq();
		}

		public string oubpq()
		{
			string text;
			switch (this.reasonCode)
			{
				case SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED:
					text = "Administratively prohibited.";
					break;
				case SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED:
					text = "Connect failed.";
					break;
				case SSH_OPEN_RESULT.SSH_OPEN_RESOURCE_SHORTAGE:
					text = "Resource shortage.";
					break;
				case SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE:
					text = "Unknown channel type.";
					break;
				// Codes other than the four known ones show the enum's ToString, which for an
				// undefined value is its number.
				default:
					text = "Error code " + this.reasonCode.ToString() + ".";
					break;
			}
			// The description is appended only if it is shorter than 64 characters, and a period
			// is then added if one is missing. For example, a connect-failed reason with the
			// description "refused" gives "Connect failed. refused."
			if (this.description.Length < 64)
			{
				text = text + " " + this.description;
				if (!text.EndsWith(".", StringComparison.Ordinal))
				{
					text += ".";
				}
			}
			return text;
		}
	}
}

// Written from their callers (the SSH session IFM and the login CFA) on the PX buffer, ported from
// the other version of the same messages in Packets.KXN.cs (DisconnectPacket, IgnorePacket,
// UnimplementedPacket, DebugPacket, ServiceRequestPacket): no file declares HDM, CDM, TDM, WDM or JDM.
using System;
using System.Text;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	/// <summary>
	/// Disconnect message.
	/// </summary>
	internal class HDM : KEA
	{
		readonly int reasonCode;
		readonly string description;
		readonly string language;

		public HDM(PX input)
			: base(YDM.I)
		{
			try {
				reasonCode = input.CD();
				// A packet that ends after the reason code still parses, using a default
				// description.
				try {
					description = input.ZD();
					language = input.ZD();
				}
				catch (NX) {
					description = "Disconnecting";
					language = "";
				}
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public HDM(ODM reason, string description)
			: base(YDM.I)
		{
			reasonCode = (int)reason;
			this.description = description;
			language = "";
		}

		protected override void DA(PX output)
		{
			output.UD(reasonCode);
			output.UD(description);
			output.UD(language);
		}

		public int SM
		{
			get { return reasonCode; }
		}

		public string RA
		{
			get { return description; }
		}
	}

	/// <summary>
	/// Ignore message.
	/// </summary>
	internal class CDM : KEA
	{
		readonly byte[] data;

		public CDM(PX input)
			: base(YDM.D)
		{
			try {
				data = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public CDM(byte[] message)
			: base(YDM.D)
		{
			data = message;
		}

		public CDM(string message)
			: base(YDM.D)
		{
			data = Encoding.UTF8.GetBytes(message);
		}

		protected override void DA(PX output)
		{
			if (data != null) {
				output.GD(data);
			}
			else {
				// A null body is written as a zero length, the same as an empty string.
				output.UD(0);
			}
		}
	}

	/// <summary>
	/// Unimplemented message: the sequence number of the packet that was not understood.
	/// </summary>
	internal class TDM : KEA
	{
		readonly uint sequenceNumber;

		public TDM(PX input)
			: base(YDM.A)
		{
			try {
				sequenceNumber = input.TD();
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public TDM(uint sequence)
			: base(YDM.A)
		{
			sequenceNumber = sequence;
		}

		protected override void DA(PX output)
		{
			output.UD(sequenceNumber);
		}

		public uint SM
		{
			get { return sequenceNumber; }
		}
	}

	/// <summary>
	/// Debug message.
	/// </summary>
	internal class WDM : KEA
	{
		readonly bool alwaysDisplay;
		readonly string message;
		readonly string language;

		public WDM(PX input)
			: base(YDM.M)
		{
			try {
				alwaysDisplay = input.FD() != 0;
				message = input.ZD();
				language = input.ZD();
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public WDM(bool alwaysDisplay, string message)
			: base(YDM.M)
		{
			this.alwaysDisplay = alwaysDisplay;
			this.message = message;
			language = "";
		}

		protected override void DA(PX output)
		{
			output.UD(alwaysDisplay);
			output.UD(message);
			output.UD(language);
		}
	}

	/// <summary>
	/// Service request message; answered by QDM.
	/// </summary>
	internal class JDM : KEA
	{
		readonly string serviceName;

		public JDM(PX input)
			: base(YDM.V)
		{
			try {
				serviceName = input.ZD();
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public JDM(string serviceName)
			: base(YDM.V)
		{
			this.serviceName = serviceName;
		}

		protected override void DA(PX output)
		{
			output.UD(serviceName);
		}

		public string RA
		{
			get { return serviceName; }
		}
	}
}

/*
 * Holds a ClientHello message's raw bytes and the raw bytes of its record, both set once by the
 * constructor, and exposes two static byte values read from dzbns.
 */
using System;

namespace kpnfc
{
	internal class ClientHelloMessage
	{
		public ClientHelloMessage(dgvqd<byte> clientHelloRawData, dgvqd<byte> clientHelloRecordRawData)
		{
			// Only the message data is checked, through ylrdi; the record data is stored as given.
			if (clientHelloRawData.ylrdi)
			{
				throw new ArgumentNullException("clientHelloRawData");
			}
			this.ClientHelloRawData = clientHelloRawData;
			this.ClientHelloRecordRawData = clientHelloRecordRawData;
		}

		/// <summary>
		/// Both setters are private, so neither value changes after construction.
		/// </summary>
		public dgvqd<byte> ClientHelloRawData
		{
			get
			{
				return this.clientHelloRawData;
			}
			private set
			{
				this.clientHelloRawData = value;
			}
		}

		public dgvqd<byte> ClientHelloRecordRawData
		{
			get
			{
				return this.clientHelloRecordRawData;
			}
			private set
			{
				this.clientHelloRecordRawData = value;
			}
		}

		/// <summary>
		/// Each access returns the dzbns field anew.
		/// </summary>
		public static dgvqd<byte> PrimarySharedData
		{
			get
			{
				return dzbns.fhmbv;
			}
		}

		public static dgvqd<byte> SecondarySharedData
		{
			get
			{
				return dzbns.pjfvy;
			}
		}

		private dgvqd<byte> clientHelloRawData;

		private dgvqd<byte> clientHelloRecordRawData;
	}
}

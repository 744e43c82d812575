/*
 * Holds the body of one handshake message that carries either a public value or an encrypted
 * pre-master secret, parsed from received bytes or built locally. exchangeData keeps that body
 * with a one-byte length prefix, a two-byte big-endian prefix, or no prefix; SetExchangeData
 * writes those layouts and GetExchangeData checks them. A locally built 48-byte secret leaves
 * through EncryptPreMasterSecret, and a received one is recovered by DecryptPreMasterSecret or
 * UnwrapPreMasterSecret.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;


namespace faatw
{
	internal class ClientKeyExchangeMessage:
		spikn
	{
		//Members


		private byte[] preMasterSecret;
		private byte[] exchangeData;

		public override int crvuk
		{
			get
			{
				// The body length plus the four bytes ahead of it; liumo writes the body at offset
				// + 4, after the base call.
				return exchangeData.Length + 4;
			}
		}

		public override void liumo(byte[] buffer, int offset)
		{
			base.liumo(buffer, offset);

			exchangeData.CopyTo(buffer, offset + 4);
		}

		public int ClientVersion
		{
			get
			{
				// Reads the first two secret bytes big-endian, so bytes 0x03, 0x01 give 769.
				return (preMasterSecret[0] << 8) + preMasterSecret[1];
			}
		}
		public byte[] PreMasterSecret
		{
			get
			{
				return preMasterSecret;
			}
		}
		/// <summary>
		/// Keeps everything after the first four bytes as the raw body; preMasterSecret stays unset
		/// until a decrypt or unwrap call.
		/// </summary>
		public ClientKeyExchangeMessage(byte[] buffer, int offset, int length) : base(jvasa.cewpu)
		{
			exchangeData = new byte[length - 4];
			Array.Copy(buffer, offset + 4, exchangeData, 0, length - 4);
		}

		private void SetExchangeData(byte[] data, int format)
		{
			switch (format)
			{
				case 2:
					// The two-byte prefix caps data at 65535 bytes; a 300-byte value becomes 302
					// bytes that start 0x01, 0x2C.
					if (data.Length > 65535)
					{
						throw new npndi(gpxhp.nvjej, "TLSException: ExtensionData too long");
					}
					exchangeData = new byte[data.Length + 2];
					exchangeData[0] = (byte)(data.Length >> 8);
					exchangeData[1] = (byte)(data.Length & 255);
					data.CopyTo(exchangeData, 2);
					return;
				case 1:
					if (data.Length > 255)
					{
						throw new npndi(gpxhp.nvjej, "TLSException: ExtensionData too long");
					}
					exchangeData = new byte[data.Length + 1];
					exchangeData[0] = (byte)(data.Length);
					data.CopyTo(exchangeData, 1);
					return;
				case 0:
					// The raw format stores the caller's array itself, with no prefix and no copy.
					exchangeData = data;
					return;
				default:
					throw new System.ArgumentException("Wrong format flag.", "format");
			}
		}
		private void SetPublicValue(byte[] publicValue, bool shortLength)
		{
			SetExchangeData(publicValue, (shortLength ? 1 : 2));
		}
		private void SetEncryptedPreMasterSecret(int protocolVersion, byte[] encrypted)
		{
			// A protocolVersion of 0x300 stores the ciphertext raw; every other version adds a
			// two-byte length prefix.
			SetExchangeData(encrypted, ((protocolVersion == 0x300) ? 0 : 2));
		}
		public void EncryptPreMasterSecret(int protocolVersion, lptjd key)
		{
			byte[] encrypted = key.wndyd(preMasterSecret);
			SetEncryptedPreMasterSecret(protocolVersion, encrypted);
		}

		private byte[] GetExchangeData(int format)
		{
			byte[] result;
			switch (format)
			{
				case 2:
					{
						int num = exchangeData.Length - 2;
						// Rejects an empty value and any prefix that disagrees with the bytes
						// present, so a truncated or padded body fails.
						if (num <= 0 || exchangeData[0] * 256 + exchangeData[1] != num)
						{
							throw new npndi(gpxhp.fgkil, "Illegal parameter");
						}
						result = new byte[num];
						Array.Copy(exchangeData, 2, result, 0, num);
						return result;
					}
				case 1:
					{
						int num2 = exchangeData.Length - 1;
						if (num2 <= 0 || exchangeData[0] != num2)
						{
							throw new npndi(gpxhp.fgkil, "Illegal parameter");
						}
						result = new byte[num2];
						Array.Copy(exchangeData, 1, result, 0, num2);
						return result;
					}
				case 0:
					result = exchangeData;
					return result;
				default:
					throw new System.ArgumentException("Wrong format flag.", "format");
			}
		}
		public byte[] GetPublicValue(bool shortLength)
		{
			return GetExchangeData(shortLength ? 1 : 2);
		}
		private byte[] GetEncryptedPreMasterSecret(int protocolVersion)
		{
			return GetExchangeData((protocolVersion == 0x300) ? 0 : 2);
		}
		public void DecryptPreMasterSecret(int protocolVersion, lptjd key)
		{
			byte[] array = GetEncryptedPreMasterSecret(protocolVersion);
			this.preMasterSecret = key.tyamp(array);
		}
		public void UnwrapPreMasterSecret(int protocolVersion, ljrra key)
		{
			byte[] array = GetEncryptedPreMasterSecret(protocolVersion);
			this.preMasterSecret = key.lciwu(array, true);
		}

		public ClientKeyExchangeMessage
		(int protocolVersion) : base(jvasa.cewpu)
		{
			// Bytes 2 to 47 are filled by drvcj.mwwyc, then bytes 0 and 1 take the version, high
			// byte first.
			preMasterSecret = new byte[48];
			drvcj.mwwyc(preMasterSecret, 2, 46);
			preMasterSecret[0] = (byte)((protocolVersion >> 8) & 0xff);
			preMasterSecret[1] = (byte)(protocolVersion & 0xff);
		}

		/// <summary>
		/// A true ecc selects the one-byte length prefix; false selects two bytes.
		/// </summary>
		public ClientKeyExchangeMessage(byte[] Yc, bool ecc) : base(jvasa.cewpu)
		{
			SetPublicValue(Yc, ecc);
		}
	}
}

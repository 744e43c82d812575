/*
 * Holds the verify data of a Finished handshake message, either copied from a received message
 * after its four leading bytes or supplied by the caller, and writes it back after the bytes the
 * base call writes.
 */
using System;
using System.Net.Sockets;
using System.Security.Authentication;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace faatw
{
	internal class FinishedMessage:
		spikn
	{
		private byte[] verifyBytes;

		public override int crvuk
		{
			get
			{
				return 4 + verifyBytes.Length;
			}
		}

		public override void liumo(byte[] buffer, int offset)
		{
			base.liumo(buffer, offset);
			verifyBytes.CopyTo(buffer, offset + 4);
		}

		public byte[] VerifyData
		{
			get
			{
				return verifyBytes;
			}
		}
		public FinishedMessage(byte[] buffer, int offset, int length) : base(jvasa.ynqsz)
		{
			// At least one verify byte must follow the four leading bytes.
			if (length < 5)
			{
				throw new npndi(gpxhp.fgkil, "TLS: Invalid FinishedMessage length");
			}
			verifyBytes = new byte[length - 4];
			Array.Copy(buffer, offset + 4, verifyBytes, 0, length - 4);
		}

		public FinishedMessage(byte[] verifyData) : base(jvasa.ynqsz)
		{
			verifyBytes = verifyData;
		}
	}
}

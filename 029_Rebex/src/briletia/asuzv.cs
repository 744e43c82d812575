/*
 * Holds, for later code to read, a lower-layer channel, a kepqt socket, an earlier ehrzx socket
 * and an sgkma factory. The constructor rejects a null for any of the four with
 * ArgumentNullException. Each property has a private setter, so the values are fixed once
 * constructed.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace briletia
{
	internal class asuzv
	{
		private houdu lowerLayer;

		private kepqt tcpSocket;

		private ehrzx previousTlsSocket;

		private sgkma nodesFactory;

		/// <summary>
		/// All four checks run before any assignment, so a failing argument leaves no half-filled
		/// instance behind.
		/// </summary>
		public asuzv(houdu lowerLayerChannel, kepqt socket, ehrzx oldTlsSocket, sgkma entryNodesFactory)
		{
			if (lowerLayerChannel == null)
			{
				throw new ArgumentNullException(fb.fq(44875));
			}
			if (socket == null)
			{
				throw new ArgumentNullException(fb.fq(5470));
			}
			if (oldTlsSocket == null)
			{
				throw new ArgumentNullException(fb.fq(56023));
			}
			if (entryNodesFactory == null)
			{
				throw new ArgumentNullException(fb.fq(56026));
			}
			rqfag = lowerLayerChannel;
			vbflr = socket;
			fbqlj = oldTlsSocket;
			bkrtw = entryNodesFactory;
		}

		public houdu rqfag
		{
			get
			{
				return lowerLayer;
			}
			private set
			{
				lowerLayer = value;
			}
		}

		public kepqt vbflr
		{
			get
			{
				return tcpSocket;
			}
			private set
			{
				tcpSocket = value;
			}
		}

		public ehrzx fbqlj
		{
			get
			{
				return previousTlsSocket;
			}
			private set
			{
				previousTlsSocket = value;
			}
		}

		public sgkma bkrtw
		{
			get
			{
				return nodesFactory;
			}
			private set
			{
				nodesFactory = value;
			}
		}
	}
}

/*
 * Presents a subgh channel through a socket-like interface. Connect asks the shared zrpsv manager
 * to open a subgh to a host and port, and Send, Receive, Poll, Shutdown and Close then forward to
 * that subgh. Until a subgh is set, by Connect or by the subgh constructor, Send and Receive throw
 * while Shutdown and Close do nothing. Session state and timeout are read from the manager, not
 * from the subgh.
 */
#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

namespace rnvax
{
	using System;
	using System.Net;
	using System.Net.Sockets;
    using System.Threading;

	/// <summary>
	/// Socket-like proxy class.
	/// </summary>
	internal class SocketProxy : gbxgu, IDisposable
	{
		private readonly zrpsv manager;
		private subgh socket;

		internal SocketProxy(zrpsv manager)
		{
			this.manager = manager;
		}

		/// <summary>
		/// Takes the manager that the subgh reports through ueuyo, so both constructors leave
		/// manager set.
		/// </summary>
		internal SocketProxy(subgh socket)
            : this(socket.ueuyo)
		{
			this.socket = socket;
		}

        public phqhg SessionState
        {
            get { return manager.cmvgt(); }
        }

        public int Timeout
        {
            get
            {
                return manager.iqsfk;
            }
            // Assignments are discarded; the getter keeps returning the manager's iqsfk.
            set
            {
                // ignore
            }
        }

        public int Available
        {
            get
            {
                // The buffered count is used first. Only when it is zero or less is lzwhf(0)
                // asked, and a negative answer from it is reported as 0.
                var available = socket.safog;
                if (available > 0)
                    return available;
                return Math.Max(0, socket.lzwhf(0));
            }
        }

		public bool Connected
		{
			get
			{
				var socket = this.socket;
				if (socket == null)
					return false;

				// Unread pending data counts as connected even when the subgh state is not griop.
				if (Available > 0)
					return true;

				return this.socket.pvwew == jeetu.griop;
			}
		}

        public EndPoint LocalEndPoint
        {
            get
            {
                return null;
            }
        }

        public EndPoint RemoteEndPoint
        {
            get
            {
                return null;
            }
        }

		public bool Poll(int microSeconds, jeenf mode)
		{
			return this.socket.lxokz(microSeconds, mode);
		}

		public void Connect(EndPoint remoteEP)
		{
			// Only IPEndPoint is accepted. Its address is turned into text so that both Connect
			// overloads go through the same oqesz call, which replaces any earlier subgh.
			var ipAddress = remoteEP as IPEndPoint;
			if (ipAddress == null)
				throw new ArgumentException(global::ex.fm(616));

            this.socket = this.manager.oqesz(ipAddress.Address.ToString(), ipAddress.Port);
		}

        public void Connect(string serverName, int serverPort)
        {
            this.socket = this.manager.oqesz(serverName, serverPort);
        }

        public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			if (this.socket == null)
				throw new InvalidOperationException(global::ex.fm(4776));

			return this.socket.sfetw(buffer, offset, count);
        }

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			if (this.socket == null)
				throw new InvalidOperationException(global::ex.fm(4776));

			return this.socket.xodbh(buffer, offset, count);
		}

		public void Shutdown(SocketShutdown how)
		{
			if (this.socket != null)
				this.socket.nockc();
		}

		public void Close()
		{
			if (this.socket != null)
				this.socket.ejfvl();
		}

		public void Dispose()
		{
			this.Close();
		}
	}
}

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

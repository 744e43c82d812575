/*
 * Declares calls on addresses, ports and Sockets; mfahg.kxldl hands it out, and vhgaf and the
 * rqzvr callback deliver sbbxb values.
 */
using System;
using System.Net.Sockets;

namespace lwble
{
	internal interface jxjwm {
		object qwygr();

		sbbxb vhgaf(string address, string weaveExtent, out string messageText);

		bool xkjfd(string address, int port);

		/// <summary>
		/// Returns a bool plus a length through an out parameter; vkjbt takes a Socket and a length
		/// with the same name.
		/// </summary>
		bool dphje(Socket source, out int vecLength);

		latdu vkjbt(Socket source, int vecLength);

		bool rqzvr(string address, int port, Action<sbbxb> callback);
	}
}

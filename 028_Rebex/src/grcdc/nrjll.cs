/*
 * Interface whose methods take a host and port or a Socket. bvgvk returns a bool and passes back
 * an int through its out port parameter, while iphzg takes an Action that receives a ydmtz.
 */
using System;

namespace grcdc
{
	internal interface nrjll
	{
		object nfiha();

		ydmtz zbowo(string first, string second, out string result);

		bool llfak(string host, int port);

		bool bvgvk(System.Net.Sockets.Socket socket, out int port);

		zahiw cyhbr(System.Net.Sockets.Socket socket, int port);

		bool iphzg(string host, int port, Action<ydmtz> callback);
	}
}

using System;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace wvwnv
{
	/// <summary>
	/// Channel contract; subscribers listen through the event vchbo.
	/// </summary>
	internal interface sfrxn
	{
		int kaqhc { get; }
		bool voueo { get; }
		void vqooc();
		bool krdbj(int p0);
		void lsgup();
		void tndvk();
		event EventHandler vchbo;
	}
}

/*
 * Contract for a runnable unit with Execute, a Wait that takes a timeout and returns bool, Cancel,
 * Abort, running state, exit code and an event.
 */
using System;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace wvwnv
{
	internal interface sfrxn
	{
		int ExitCode { get; }
		bool IsRunning { get; }
		void Execute();
		bool Wait(int timeout);
		void Cancel();
		void Abort();
		event EventHandler vchbo;
	}
}

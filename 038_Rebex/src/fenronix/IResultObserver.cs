/*
 * Push-style observer of T0 values, with completion and error notifications alongside OnNext.
 */
using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;

namespace fenronix
{
	internal interface IResultObserver<T0>
	{
		void OnCompleted();

		void OnError(Exception error);

		void OnNext(T0 value);
	}
}

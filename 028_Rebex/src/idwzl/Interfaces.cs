/*
 * Declares three internal contracts. lzspz takes a session, a command string and zywqh options and
 * returns a zxtaf. skqfk receives format-string and object output calls. zxtaf has synchronous
 * members, a cancellable task-returning gvplo and a Task<int> property. uasit and hyohg are
 * aliases for Task and CancellationToken.
 */
using uasit = System.Threading.Tasks.Task;
using hyohg = System.Threading.CancellationToken;
using System.Net.Sockets;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
#pragma warning disable CS0169 // Field is never used
#pragma warning disable CS0414 // Field is assigned but its value never used
#pragma warning disable CS0649 // Field is never assigned
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.

namespace idwzl
{
	internal interface lzspz
	{
		zxtaf xydku(xkmqe session, string command, zywqh options);
	}

	internal interface skqfk
	{
		void whbjq(string format, params object[] args);

		void ksngz(string format, params object[] args);

		void sqcpo(object value);

		void thkhg(object value);

		void tvrcx();
	}

	internal interface zxtaf
	{
		void lsyja();

		uasit gvplo(hyohg cancellation = default(hyohg));

		void acegc();

		void nzpbq();

		System.Threading.Tasks.Task<int> fzxzy { get; }
	}
}

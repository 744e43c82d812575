/*
 * Asynchronously disposable; exposes a string, ints, a Type and two Tasks, with asynchronous
 * operations such as pxvve taking an otubr and mbmft taking a byte cwyql.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net.Protocols.Ssh.Packets;

namespace sjqkt;

internal interface lxvkn : IAsyncDisposable
{
	string ipgte { get; }

	int kfamk { get; }

	void pcamq(string p0, int p1, int p2);

	int fbndk { get; }

	Type kfrtc { get; }

	Task hozxi { get; }

	Task ncwbs { get; }

	Task pxvve(otubr p0, string p1);

	Task ftlsy();

	ValueTask mbmft(cwyql<byte> p0);

	Task zioif();

	Task tvefn();
}

/*
 * Extends otubr with a string, a DateTime, two longs and an lxvkn.
 */
using System;
using Rebex.Net.Protocols.Ssh.Packets;

namespace sjqkt;

internal interface oldsg : otubr
{
	string griih { get; }

	DateTime rdmkk { get; }

	long qsveu { get; }

	long vgbui { get; }

	lxvkn mtmka { get; }
}

/*
 * Serializes a type-30 message whose only field is a preferred size, written as a uint right after
 * the type byte; an int below zero wraps to a large unsigned value.
 */
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class ahohs : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 30);
			jcsgo.uqizs(writer, (uint)this.preferredSize);
		}

		public ahohs(int preferredSize)
		{
			this.preferredSize = preferredSize;
		}

		private readonly int preferredSize;
	}
}

/*
 * Holds one IJF with an input offset and count fixed at construction; Packet and Exception are
 * left for later assignment.
 */
using System;

namespace Rebex.Net
{
	internal class PJF
    {
        public readonly IJF Parameters;
        public readonly long InputOffset;
        public readonly int InputCount;
		public uint Packet;
		public Exception Exception;

        public PJF(IJF parameters, long inputOffset, int inputCount)
        {
            Parameters = parameters;
            InputOffset = inputOffset;
            InputCount = inputCount;
        }
    }
}

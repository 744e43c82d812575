/*
 * Keeps the sequence number, carried over from the previous state, and computes each packet's MAC
 * over that number followed by the data.
 */
namespace bravanix
{
	internal abstract class MacPacketState : SshPacketState
	{
		public sealed override int SequenceNumber
		{
			get
			{
				return this.sequenceNumber;
			}
		}

		public MacPacketState(SshPacketState previousState, eunaq mac)
		{
			this.sequenceNumber = previousState.SequenceNumber;
			this.mac = mac;
		}

		protected void IncrementSequenceNumber()
		{
			this.sequenceNumber++;
		}

		protected byte[] ComputeMac(byte[] buffer, int index, int count)
		{
			// Incremented before use, so the first MAC after a plain state holding 0 uses 1.
			this.sequenceNumber++;
			kwbkx.lwtyb(this.sequenceBytes, 0, this.sequenceNumber);
			this.mac.ylirs();
			this.mac.eozmw(this.sequenceBytes, 0, 4);
			this.mac.eozmw(buffer, index, count);
			return this.mac.ucwxi();
		}

		public override void Release()
		{
			if (this.mac != null)
			{
				this.mac.Dispose();
			}
			base.Release();
		}

		private int sequenceNumber;

		private readonly byte[] sequenceBytes = new byte[4];

		private readonly eunaq mac;
	}
}

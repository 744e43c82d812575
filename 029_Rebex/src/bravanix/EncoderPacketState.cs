/*
 * Gives encoders optional compression and rejects every decoding method. CompressPayload places
 * the payload at offset + 5, leaving room for the length and padding byte, and returns its length.
 * A new state inherits the compression flag from the encoder it replaces.
 */
using System;

namespace bravanix
{
	internal abstract class EncoderPacketState : MacPacketState
	{
		public EncoderPacketState(SshPacketState previousState, eunaq mac, int? compressionLevel) : base(previousState, mac)
		{
			if (compressionLevel != null)
			{
				this.compressor = new nhxmx(compressionLevel.Value);
				EncoderPacketState previous = previousState as EncoderPacketState;
				if (previous == null)
				{
					return;
				}
				this.compressionEnabled = previous.compressionEnabled;
			}
		}

		public sealed override int FirstBlockSize
		{
			get
			{
				// Zero, since the read methods below throw.
				return 0;
			}
		}

		public sealed override void EnableCompression()
		{
			if (this.compressor != null)
			{
				this.compressionEnabled = true;
			}
		}

		public sealed override int ProcessFirstBlock(byte[] buffer, int index, int length)
		{
			throw new NotSupportedException();
		}

		public sealed override int GetPacketLength(byte[] buffer, int index, int length)
		{
			throw new NotSupportedException();
		}

		public sealed override int ReadPayload(ArraySegment<byte> packet, out byte[] buffer)
		{
			throw new NotSupportedException();
		}

		protected int CompressPayload(byte[] payload, int length, byte[] destination, int offset)
		{
			if (this.compressionEnabled)
			{
				try
				{
					this.compressor.okmvw(payload, 0, length, letfb.fxuhf);
					if (this.headerWritten)
					{
						length = this.compressor.csedl(destination, offset + 5, destination.Length - 5 - offset);
					}
					else
					{
						// Only the first compressed packet of each state gets these two bytes,
						// counted by the += 2 below; a new decoder state skips them once.
						destination[offset + 5] = 120;
						destination[offset + 6] = 156;
						length = this.compressor.csedl(destination, offset + 7, destination.Length - 7 - offset);
						length += 2;
						this.headerWritten = true;
					}
					// Any final compressor state other than gajot.okgau counts as failure.
					if (this.compressor.rnapn != gajot.okgau)
					{
						throw new kkpqu(epplw.tuoqy, "Error while compressing data.", new InvalidOperationException("The operation must be completed."));
					}
				}
				catch (Exception innerException)
				{
					throw new kkpqu(epplw.tuoqy, "Error while compressing data.", innerException);
				}
				return length;
			}
			Array.Copy(payload, 0, destination, offset + 5, length);
			return length;
		}

		private readonly nhxmx compressor;

		private bool compressionEnabled;

		private bool headerWritten;
	}
}

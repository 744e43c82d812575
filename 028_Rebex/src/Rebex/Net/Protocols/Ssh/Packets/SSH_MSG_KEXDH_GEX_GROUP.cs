/*
 * Holds two messages for group-size negotiation in key exchange. The request class carries a
 * single requested size when its type is SSH_MSG_KEXDH_INIT, and a minimum, requested and maximum
 * size otherwise. The single-value form derives its bounds, so all three properties are always
 * set. The group class carries a prime and a generator as multi-precision integers, built for
 * sending or parsed from a buffer.
 */
using System;
using System.Numerics;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_KEXDH_GEX_REQUEST : SshPacket
	{
		private readonly int _min;
		private readonly int _n;
		private readonly int _max;

		protected override void WriteValue(SshBuffer buf)
		{
			if (MessageType == SshMessage.SSH_MSG_KEXDH_INIT)
			{
				buf.Write(_n);
			}
			else
			{
				buf.Write(_min);
				buf.Write(_n);
				buf.Write(_max);
			}
		}

		public SSH_MSG_KEXDH_GEX_REQUEST(int n) : base(SshMessage.SSH_MSG_KEXDH_INIT)
		{
			_n = n;
			// The bounds are widened to include n. For n = 1024 this gives min 512 and max 2048;
			// for n = 4096, min 512 and max 4096; for n = 256, min 256 and max 2048.
			_min = System.Math.Min(512, _n);
			_max = System.Math.Max(2048, _n);
		}

		public SSH_MSG_KEXDH_GEX_REQUEST(SshBuffer buf, SshMessage msgId) : base(msgId)
		{
			try
			{
				// The message id passed by the caller decides the layout: any id other than
				// SSH_MSG_KEXDH_INIT reads three integers.
				if (MessageType != SshMessage.SSH_MSG_KEXDH_INIT)
				{
					_min = buf.ReadInt32();
					_n = buf.ReadInt32();
					_max = buf.ReadInt32();
				}
				else
				{
					_n = buf.ReadInt32();
					_min = System.Math.Min(512, _n);
					_max = System.Math.Max(2048, _n);
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		/// <summary>
		/// True for the single-size form, whose bounds were derived locally rather than received.
		/// </summary>
		public bool IsOldApi => MessageType == SshMessage.SSH_MSG_KEXDH_INIT;
		public int PreferredMinimalSize => _min;
		public int PreferredMaximumSize => _max;
		public int RequestedSize => _n;
	}

	internal class SSH_MSG_KEXDH_GEX_GROUP : SshPacket
	{
		private readonly byte[] _prime;
		private readonly byte[] _generator;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.WriteMPInt(_prime);
			buf.WriteMPInt(_generator);
		}

		public SSH_MSG_KEXDH_GEX_GROUP(byte[] prime, byte[] generator, SshMessage msgId) : base(msgId)
		{
			_prime = prime;
			_generator = generator;
		}

		public SSH_MSG_KEXDH_GEX_GROUP(SshBuffer buf, SshMessage msgId) : base(msgId)
		{
			try
			{
				_prime = buf.ReadMPInt();
				_generator = buf.ReadMPInt();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public byte[] Prime => _prime;
		public byte[] Generator => _generator;
	}
}

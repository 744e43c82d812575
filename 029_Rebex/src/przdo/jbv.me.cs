/*
 * Reads packets whose length field and body are encrypted under two separate 32-byte keys from
 * keys, with a 16-byte one-time MAC tag. lynvr decrypts only the 4 length bytes into lengthBytes,
 * using headerCipher with the packet sequence number in the nonce. smbas parses them. telpp
 * derives the MAC key from mainCipher, checks the tag over the encrypted length and body, then
 * decrypts the body in place. Both ciphers share nonce, which lynvr rewrites, so telpp must follow
 * the same packet's lynvr.
 */
using Rebex;
using Rebex.Net;
using System;

namespace przdo
{
	internal class lfrzd : povuz
	{
		private readonly byte[] headerKey;

		private readonly byte[] mainKey;

		private readonly byte[] nonce;

		private readonly byte[] polyKey;

		private readonly byte[] lengthBytes;

		private int packetLength;

		private ljopc headerCipher;

		private ljopc mainCipher;

		private wfywc mac;

		private byte[] computedTag;

		public override int ylihm
		{
			get
			{
				return 4;
			}
		}

		public lfrzd(dtmgz settings, byte[] keys, bool flag)
			: base(settings, null, flag)
		{
			headerKey = new byte[32];
			mainKey = new byte[32];
			// Bytes 32 to 63 key the length cipher and bytes 0 to 31 the body cipher, so keys
			// needs at least 64 bytes.
			Array.Copy(keys, 32, headerKey, 0, 32);
			Array.Copy(keys, 0, mainKey, 0, 32);
			nonce = new byte[12];
			polyKey = new byte[32];
			lengthBytes = new byte[4];
			packetLength = -1;
			computedTag = new byte[16];
			headerCipher = ljopc.yrnqb(headerKey, nonce, 0, (wlqen)0);
			mainCipher = ljopc.yrnqb(mainKey, nonce, 0, (wlqen)0);
			mac = wfywc.benql();
		}

		public override int lynvr(byte[] buffer, int offset, int count)
		{
			if (packetLength >= 0)
			{
				throw new InvalidOperationException(global::gp.he(55861));
			}
			if (count < ylihm)
			{
				throw new InvalidOperationException(global::gp.he(15737));
			}
			ajbri();
			// The sequence number fills the 12-byte nonce from offset 4; the first 4 bytes stay
			// zero from allocation.
			mzwzo.lktrk(nonce, 4, (long)uekud);
			headerCipher.hauts(nonce, 0);
			try
			{
				// Output goes to lengthBytes, so buffer keeps the encrypted length, which the MAC
				// in telpp covers.
				headerCipher.iacad(buffer, offset, 4, lengthBytes, 0);
			}
			catch (Exception ex)
			{
				throw new mijkt(xhmuy.hikit, global::gp.he(56306), ex);
			}
			return 4;
		}

		public override int smbas(byte[] buffer, int offset, int count)
		{
			// Reads the decrypted copy, not buffer, because buffer still holds ciphertext.
			if (lengthBytes[0] != 0)
			{
				throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
			}
			int length = mzwzo.csxrt(lengthBytes, 0);
			packetLength = length;
			// Example: a decrypted length of 256 means the caller must supply 276 bytes.
			return length + 4 + 16;
		}

		public override int telpp(ArraySegment<byte> packet, out byte[] payload)
		{
			if (packetLength < 0)
			{
				throw new InvalidOperationException(global::gp.he(55861));
			}
			byte[] data = packet.Array;
			int offset = packet.Offset;
			bool valid;
			try
			{
				// Transforming 32 zero bytes with mainCipher at this packet's nonce yields the
				// one-time MAC key. Clearing first matters because polyKey is reused for every
				// packet.
				Array.Clear(polyKey, 0, polyKey.Length);
				mainCipher.hauts(nonce, 0);
				mainCipher.iacad(polyKey, 0, 32, polyKey, 0);
				// A segment too short for the body and tag counts as a tag failure, so nothing is
				// read past the data.
				if (packet.Count < packetLength + 4 + 16)
				{
					valid = false;
				}
				else
				{
					mac.vqnxg(polyKey);
					mac.cltej(data, offset, packetLength + 4);
					mac.ugctl(computedTag);
					valid = mzwzo.ipzjn(computedTag, 0, data, offset + packetLength + 4, 16);
				}
				if (valid)
				{
					// mainCipher carries on from the key derivation without a reset. The decrypted
					// length then replaces the encrypted one, so rbmme sees a plain packet.
					mainCipher.iacad(data, offset + 4, packetLength, data, offset + 4);
					lengthBytes.CopyTo(data, offset);
				}
			}
			catch (Exception ex)
			{
				throw new mijkt(xhmuy.hikit, global::gp.he(56306), ex);
			}
			if (!valid)
			{
				throw new mijkt(xhmuy.hikit, global::gp.he(56279));
			}
			// These checks run only after the tag has been verified and the body decrypted.
			int paddingLength = data[offset + 4];
			if (paddingLength < 4)
			{
				throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
			}
			int payloadLength = packetLength - paddingLength - 1;
			if (payloadLength < 1)
			{
				throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
			}
			int result = rbmme(packet, out payload, payloadLength);
			// Cleared only after rbmme returns, which frees lynvr for the next packet.
			packetLength = -1;
			return result;
		}

		public override void wgspn()
		{
			// Each cipher and the MAC is null-checked before disposal, then the base class
			// releases its own state.
			ljopc header = headerCipher;
			if (header != null)
			{
				header.Dispose();
			}
			ljopc main = mainCipher;
			if (main != null)
			{
				main.Dispose();
			}
			if (mac != null)
			{
				((IDisposable)mac).Dispose();
			}
			base.wgspn();
		}
	}
}

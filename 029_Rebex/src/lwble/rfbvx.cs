/*
 * Channel message consisting of just a message code and a recipient channel. The constructor
 * accepts only five incxi codes and throws NotSupportedException for any other, and serialization
 * writes the code cast to a byte followed by the channel number.
 */
using System;

namespace lwble
{
	internal class rfbvx : jcsgo
	{
		private incxi messageCode;

		private uint recipientChannel;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, (byte)messageCode);
			jcsgo.uqizs(writer, recipientChannel);
		}

		// message constructor
		public rfbvx(incxi code, uint recipientChannel)
		{
			switch (code)
			{
			case incxi.llzxg:
			case incxi.slgcr:
			case incxi.mkqjz:
			case incxi.qdfwd:
			case incxi.bfnsv:
				messageCode = code;
				this.recipientChannel = recipientChannel;
				break;
			default:
				throw new NotSupportedException();
			}
		}
	}
}

/*
 * Writes an hmyfa alert to an hhquf as two bytes, level then description, after rejecting null
 * arguments.
 */
using System;

namespace idwzl
{
	internal class ughkx
	{
		public virtual void cucrw(hmyfa alert, hhquf rawPacket)
		{
			if (alert == null)
			{
				throw new ArgumentNullException("alert");
			}
			if (rawPacket == null)
			{
				throw new ArgumentNullException("rawPacket");
			}
			rawPacket.yqvca((byte)alert.nalga);
			rawPacket.yqvca((byte)alert.hiurn);
		}
	}
}

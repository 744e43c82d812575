/*
 * Holds the revocation time and an optional reason. The reason is kept both as an mqamz for
 * callers and as an owqxm for encoding. hkgcg copies a parsed reasonCode back into reason, and
 * wgofq writes the time alone when reasonCode is null.
 */
using System;

namespace tzguv
{
	public class OcspRevokedInfo : xlbgj
	{
		private teyad revocationTime;

		private mqamz reason;

		private owqxm reasonCode;

		public System.DateTime RevocationTime => revocationTime.puahu();

		public mqamz RevocationReason => reason;

		internal OcspRevokedInfo()
		{
		}

		public OcspRevokedInfo(mqamz revocationReason, System.DateTime time)
		{
			revocationTime = new teyad(time, xkjxt.xprgp);
			reason = revocationReason;
			// A reason of 0 leaves reasonCode null, so only the time is written; when reading, a
			// missing reason child leaves reason at its default.
			if (revocationReason != 0)
			{
				reasonCode = new owqxm((int)revocationReason);
			}
		}

		void xlbgj.nilog(xkjxt tagClass, bool isConstructed, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, tagClass, isConstructed);
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			switch (tag)
			{
			case 0:
				revocationTime = new teyad();
				return revocationTime;
			case 65536:
				reasonCode = new owqxm();
				return new wmozy(reasonCode, 0);
			}
			return null;
		}

		void xlbgj.hkgcg()
		{
			if (reasonCode != null)
			{
				reason = (mqamz)reasonCode.tojcf();
			}
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			if (reasonCode == null)
			{
				writer.bybgd(revocationTime);
			}
			else
			{
				writer.bybgd(revocationTime, new wmozy(reasonCode, 0));
			}
		}
	}
}

/*
 * Holds the revocation time and optional reason of a revoked status. The public constructor builds
 * it for writing, while the internal one is filled while reading: tag 0 gives the time and 65536
 * the reason. fpofk then turns the read reason number into reason.
 */
using System;
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	internal class OcspRevokedInfo : qspwr
	{
		internal OcspRevokedInfo()
		{
		}

		public OcspRevokedInfo(RevocationReason reason, DateTime time)
		{
			// An Unspecified reason is not stored, so htbet writes only the time for it.
			if (reason != RevocationReason.Unspecified)
				reasonValue = new dxykq((int)reason);

			revocationTime = new gisdf(time, yttwy.ogntg);
			this.reason = reason;
		}

		void qspwr.fzeuh(yttwy type, bool constructed, int tag)
		{
			jewlp.jkxus(yttwy.qbapg, type, constructed);
		}

		qspwr qspwr.cvkbv(yttwy type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					revocationTime = new gisdf();
					return revocationTime;
				case 65536:
					reasonValue = new dxykq();
					return new lsnfy(reasonValue, 0);
				default:
					return null;
			}
		}

		void qspwr.fpofk()
		{
			// With no reason field read, reason keeps its default value.
			if (reasonValue != null)
				reason = (RevocationReason)reasonValue.fdfru();
		}

		void qspwr.qxkve(byte[] data, int offset, int count)
		{

		}

		void qspwr.htbet(notaa writer)
		{
			if (reasonValue == null)
				writer.vnppn(revocationTime);
			else
				writer.vnppn(revocationTime, new lsnfy(reasonValue, 0));
		}

		gisdf revocationTime;

		public DateTime RevocationTime { get { return revocationTime.euyjx(); } }

		RevocationReason reason;

		public RevocationReason Reason { get { return reason; } }

		dxykq reasonValue;
	}
}

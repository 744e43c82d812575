/*
 * Holds one entry of a response: certificate id, status, this-update time, an optional next-update
 * time and optional extensions. lviev fills these while parsing, and wpcdq requires the first
 * three. bdboc writes them in field order, adding the optional ones only when present.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace brjca
{
	public class mchuv : ykcyj {
		private jfnax certificateId;

		private wkkot certificateStatus;

		private ofwam thisUpdateTime;

		private ofwam nextUpdateTime;

		private ohnla singleExtensions;

		public jfnax ovehk => certificateId;

		public wkkot xyddk => certificateStatus;

		/// <summary>
		/// Needs thisUpdateTime set, whereas xhhzn returns null when there is no next-update time.
		/// </summary>
		public DateTime smqoe => thisUpdateTime.vnfwf();

		public DateTime? xhhzn
		{
			get
			{
				if (nextUpdateTime != null)
				{
					return nextUpdateTime.vnfwf();
				}
				return null;
			}
		}

		public ohnla clvmm
		{
			get
			{
				if (singleExtensions == null)
				{
					// Reading this stores an empty set, which bdboc still skips while it has no
					// entries.
					return singleExtensions = ohnla.xxzer();
				}
				return singleExtensions;
			}
		}

		internal mchuv()
		{
		}

		public mchuv(jfnax certId, wkkot status, DateTime thisUpdate, DateTime? nextUpdate, params uvjwj[] extensions)
		{
			certificateId = certId;
			certificateStatus = status;
			thisUpdateTime = new ofwam(thisUpdate, igzvh.zghru);
			if (nextUpdate.HasValue)
			{
				nextUpdateTime = new ofwam(nextUpdate.Value, igzvh.zghru);
			}
			if (extensions != null && extensions.Length > 0)
			{
				singleExtensions = ohnla.xxzer(extensions);
			}
		}

		void ykcyj.vvbxy(igzvh type, bool constructed, int tag)
		{
			gsqzx.ichua(igzvh.ihglb, type, constructed);
		}

		ykcyj ykcyj.lviev(igzvh type, bool constructed, int tag)
		{
			switch (tag)
			{
			// Tags 65536 and 65537 mean a status choice until thisUpdateTime has been read, and
			// the optional wrappers after that. The status must therefore come before the
			// this-update time. Example: for children id, 65536, time, 65536, the first 65536
			// gives the status and the second gives the next-update time.
			case 65536:
				if (thisUpdateTime != null)
				{
					nextUpdateTime = new ofwam();
					return new svykz(nextUpdateTime, 0);
				}
				certificateStatus = wkkot.xosal(type, constructed, tag);
				return certificateStatus;
			case 65537:
				if (thisUpdateTime != null)
				{
					singleExtensions = new ohnla();
					return new svykz(singleExtensions, 1);
				}
				certificateStatus = wkkot.xosal(type, constructed, tag);
				return certificateStatus;
			case 65538:
				// 65538 is only ever a status choice.
				certificateStatus = wkkot.xosal(type, constructed, tag);
				return certificateStatus;
			case 0:
				certificateId = new jfnax();
				return certificateId;
			case 1:
				thisUpdateTime = new ofwam();
				return thisUpdateTime;
			default:
				return null;
			}
		}

		void ykcyj.wpcdq()
		{
			if (certificateId == null)
			{
				throw new CryptographicException(ay.bs(3681));
			}
			if (certificateStatus == null)
			{
				throw new CryptographicException(ay.bs(3658));
			}
			if (thisUpdateTime == null)
			{
				throw new CryptographicException(ay.bs(3991));
			}
			singleExtensions?.dasry();
		}

		void ykcyj.rseth(byte[] data, int offset, int count)
		{
		}

		void ykcyj.bdboc(jneay writer)
		{
			List<ykcyj> list = new List<ykcyj>();
			list.Add(certificateId);
			// The status is added as wkkot.xosal built it, without a svykz wrapper.
			list.Add(certificateStatus);
			list.Add(thisUpdateTime);
			if (nextUpdateTime != null)
			{
				list.Add(new svykz(nextUpdateTime, 0));
			}
			if (singleExtensions != null && singleExtensions.Count > 0)
			{
				list.Add(new svykz(singleExtensions, 1));
			}
			writer.mvwyb(list);
		}
	}
}

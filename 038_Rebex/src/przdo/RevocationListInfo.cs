/*
 * Holds the start and next-update times of a revocation list. They default to the current local
 * minute and seven days later. Setters reject years before 1970 in UTC, while IssueRevocationList
 * checks that NextUpdate is after ThisUpdate.
 */
using System;

namespace przdo
{
	public class RevocationListInfo
	{
		private DateTime thisUpdate;
		private DateTime nextUpdate;

		public RevocationListInfo()
		{
			DateTime now = DateTime.Now;
			thisUpdate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			nextUpdate = thisUpdate.AddDays(7.0);
		}

		public DateTime ThisUpdate
		{
			get
			{
				return thisUpdate;
			}
			set
			{
				if (value.ToUniversalTime().Year < 1970)
				{
					throw new ArgumentException(bg.ck(8989), bg.ck(22062));
				}
				thisUpdate = value;
			}
		}

		public DateTime NextUpdate
		{
			get
			{
				return nextUpdate;
			}
			set
			{
				if (value.ToUniversalTime().Year < 1970)
				{
					throw new ArgumentException(bg.ck(8989), bg.ck(22062));
				}
				nextUpdate = value;
			}
		}
	}
}

namespace tzguv;

using System;

/// <summary>
/// Specifies parameters for <see cref="CertificateRevocationList.Issue(CertificateAuthority, DateTime, DateTime, List{KeyValuePair{byte[], DateTime}})">CertificateRevocationList.Issue</see> method.
/// </summary>
public class CrlRequestParameters
{
	private DateTime m_thisUpdate;
	private DateTime m_nextUpdate;

	/// <summary>
	/// Creates <see cref="CrlRequestParameters"/> instance.
	/// </summary>
	public CrlRequestParameters()
	{
		DateTime curTime = DateTime.Now;
		// Seconds are dropped and Kind is Unspecified, so 09:15:41 becomes 09:15:00.
		m_thisUpdate = new DateTime(curTime.Year, curTime.Month, curTime.Day, curTime.Hour, curTime.Minute, 0);
		// The next update defaults to one week later, for example Monday 09:15 to the following
		// Monday 09:15.
		m_nextUpdate = m_thisUpdate.AddDays(7);
	}

	/// <summary>
	/// Gets or sets the date and time at which the new CRL is to be issued.
	/// </summary>
	public DateTime ThisUpdate
	{
		get
		{
			return m_thisUpdate;
		}
		set
		{
			// The year is checked after converting to UTC, so a time just after midnight on 1
			// January 1970 in a zone ahead of UTC is rejected.
			if (value.ToUniversalTime().Year < 1970)
			{
				throw new ArgumentException("Invalid date.", "value");
			}
			m_thisUpdate = value;
		}
	}
	/// <summary>
	/// Gets or sets the date and time at which the next CRL issue is scheduled.
	/// </summary>
	public DateTime NextUpdate
	{
		get
		{
			return m_nextUpdate;
		}
		set
		{
			if (value.ToUniversalTime().Year < 1970)
			{
				throw new ArgumentException("Invalid date.", "value");
			}
			m_nextUpdate = value;
		}
	}
}

using System;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Represents additional info about the CRL that is being issued.
	/// </summary>
	public class CrlInfo
	{
		private DateTime thisUpdate;
		private DateTime nextUpdate;

		/// <summary>
		/// Initializes a new instance of the <see cref="CrlInfo"/> class.
		/// </summary>
		public CrlInfo()
		{
			// Seconds are dropped; by default the next update falls 7 days after this update.
			DateTime now = DateTime.Now;
			this.thisUpdate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
			this.nextUpdate = this.thisUpdate.AddDays(7);
		}

		/// <summary>
		/// Gets or sets this update time.
		/// </summary>
		public DateTime ThisUpdate
		{
			get
			{
				return this.thisUpdate;
			}

			set
			{
				// As with the certificate times, dates before 1970 in UTC are rejected.
				if (value.ToUniversalTime().Year < 1970)
					throw new ArgumentException(ExceptionResources.DateOutOfValidRange, nameof(value));
				this.thisUpdate = value;
			}
		}

		/// <summary>
		/// Gets or sets next update time.
		/// </summary>
		public DateTime NextUpdate
		{
			get
			{
				return this.nextUpdate;
			}

			set
			{
				if (value.ToUniversalTime().Year < 1970)
					throw new ArgumentException(ExceptionResources.DateOutOfValidRange, nameof(value));
				this.nextUpdate = value;
			}
		}
	}
}

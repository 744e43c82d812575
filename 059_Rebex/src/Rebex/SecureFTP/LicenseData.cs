using System;

using Rebex;
using Rebex.Licensing;

namespace Rebex.SecureFTP
{
	/// <summary>
	/// Holds the build date and version of the product.
	/// </summary>
	public class LicenseData
	{
		/// <summary>
		/// Both values are set only in the constructor and never change afterwards. Neither is
		/// checked, so Version may be null.
		/// </summary>
		readonly DateTime m_date;
		readonly Version m_version;

		/// <summary>
		/// Creates a new instance of <see cref="LicenseData"/>.
		/// </summary>
		public LicenseData(DateTime buildTime, Version version)
		{
			m_date = buildTime;
			m_version = version;
		}

		/// <summary>
		/// Gets a date when the product was built.
		/// </summary>
		public DateTime BuildDate
		{
			get
			{
				return m_date;
			}
		}

		/// <summary>
		/// Gets version of product.
		/// </summary>
		public Version Version
		{
			get
			{
				return m_version;
			}
		}

	}
}

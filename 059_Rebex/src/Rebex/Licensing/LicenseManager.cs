using System.Runtime.CompilerServices;

using Rebex;

namespace Rebex.Licensing
{
	/// <summary>
	/// Provides static methods for describing the holder of a license.
	/// </summary>
	public static class LicenseManager
	{
		#region Public methods

		/// <summary>
		/// Returns a text describing the holder of the license.
		/// </summary>
		/// <returns>The holder's description, or null if the license holds no contact details.</returns>
		public static string GetLicensee(this ILicense license)
		{
			string name = GetFullName(license.FirstName, license.LastName);
			string company = license.CompanyName;
			string email = license.Email;

			// Any of name, company and email may be null. Null parts are dropped, and when all
			// three are null the result is null.
			if (company == null)
			{
				if (name == null)
					return email;
				if (email == null)
					return name;
				return name + global::a.p(13463) + email + global::a.p(13458);
			}

			// Once a company is present it always leads, and the name and email follow it.
			if (name == null)
			{
				if (email == null)
					return company;
				return company + global::a.p(13463) + email + global::a.p(13458);
			}

			if (email == null)
				return company + global::a.p(13463) + name + global::a.p(13458);

			return company + global::a.p(13463) + name + global::a.p(13484) + email + global::a.p(13458);
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Joins the first and last name of a user, skipping missing parts.
		/// </summary>
		internal static string GetFullName(string firstName, string lastName)
		{
			// If both parts are null the result is null, which GetLicensee treats as having no
			// name.
			if (firstName == null)
				return lastName;
			if (lastName == null)
				return firstName;
			return firstName + global::a.p(13608) + lastName;
		}
		#endregion
	}
}

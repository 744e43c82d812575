/*
 * Builds a one-line readable description of a licensee from its company, combined name and email,
 * leaving out null parts.
 */
namespace Rebex.SftpServer.Licensing;

public static class LicenseeInfoExtensions
{
	/// <summary>
	/// Company comes first, with the other parts in parentheses; e.g. company "C", names "A" and
	/// "B", no email gives "C (A B)"; all null gives null.
	/// </summary>
	public static string GetDescription(this ILicenseeInfo licensee)
	{
		string text = CombineNames(licensee.FirstName, licensee.LastName);
		string companyName = licensee.CompanyName;
		string email = licensee.Email;
		(string item, string item2, string item3) tuple = (companyName, text, email);
		// Only null counts as missing, so an empty string is still included along with its
		// separators.
		switch (tuple.item)
		{
		case null:
			if (tuple.item2 == null)
			{
				if (tuple.item3 != null)
				{
					return email;
				}
				return null;
			}
			if (tuple.item3 == null)
			{
				return text;
			}
			return text + " (" + email + ")";
		default:
			if (tuple.item2 == null)
			{
				if (tuple.item3 != null)
				{
					return companyName + " (" + email + ")";
				}
				return companyName;
			}
			else if (tuple.item3 == null)
			{
				return companyName + " (" + text + ")";
			}
			break;
		}
		// Reached only when company, name and email are all non-null.
		return $"{companyName} ({text}, {email})";
	}

	/// <summary>
	/// Joins with one space when both are present, otherwise returns whichever is non-null, or null
	/// if neither is.
	/// </summary>
	internal static string CombineNames(string firstName, string lastName)
	{
		(string item, string item2) tuple = (firstName, lastName);
		switch (tuple.item)
		{
		case null:
			if (tuple.item2 == null)
			{
				return null;
			}
			return lastName;
		case var _:
			if (tuple.item2 == null)
			{
				return firstName;
			}
			break;
		}
		return firstName + " " + lastName;
	}
}

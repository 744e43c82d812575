/*
 * Builds a one-line customer label from optional company, name and email parts, leaving out null
 * parts and bracketing the rest after the first present one.
 */
namespace Rebex.SftpServer.Licensing;

public static class CustomerModelExt {
	public static string? GetDisplayName(this ICustomerModel customer) {
		string? text = JoinNames(customer.FirstName, customer.LastName);
		string? companyName = customer.CompanyName;
		string? email = customer.Email;
		// Only null counts as absent, so empty strings are kept. Example: company "Co", first "A",
		// last "B" and no email give "Co (A B)".
		return (companyName, text, email) switch {
			(null, null, null) => null, 
			(null, null, _) => email, 
			(null, _, null) => text, 
			(_, null, null) => companyName, 
			(null, _, _) => text + " (" + email + ")", 
			(_, null, _) => companyName + " (" + email + ")", 
			(_, _, null) => companyName + " (" + text + ")", 
			_ => companyName + " (" + text + ", " + email + ")", 
		};
	}

	/// <summary>
	/// Joins with one space and returns null only when both parts are null.
	/// </summary>
	internal static string? JoinNames(string? first, string? second) => (first, second) switch {
		(null, null) => null, 
		(null, _) => second, 
		(_, null) => first, 
		_ => first + " " + second, 
	};
}

namespace Rebex.Licensing
{
	/// <summary>
	/// Provides information about an issued license.
	/// </summary>
	public interface ILicense
	{
		/// <summary>
		/// Issues the license.
		/// </summary>
		/// <param name="key">Key with which the license is issued.</param>
		/// <returns>Issued license.</returns>
		string Issue(byte[] key);

		/// <summary>
		/// Gets the email of a user.
		/// </summary>
		string Email { get; }

		/// <summary>
		/// Gets the first name of a user.
		/// </summary>
		string FirstName { get; }

		/// <summary>
		/// Gets the last name of a user.
		/// </summary>
		string LastName { get; }

		/// <summary>
		/// Gets the name of the company.
		/// </summary>
		string CompanyName { get; }

		/// <summary>
		/// Gets the component's name.
		/// </summary>
		string DisplayName { get; }
	}
}

/*
 * A contact's name parts as separate strings, FullName among them; nothing here builds one field
 * from the others.
 */
namespace Rebex.Exchange
{
	internal class CompleteNameType
	{
		public string Title;

		public string FirstName;

		public string MiddleName;

		public string LastName;

		public string Suffix;

		public string Initials;

		public string FullName;

		public string Nickname;

		public string YomiFirstName;

		public string YomiLastName;
	}
}

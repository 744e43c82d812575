/*
 * Pairs a name with a separate IsSet flag; a default NameEntry has Name null and IsSet false.
 */
namespace velmetor
{
	internal struct NameEntry
	{
		public string Name;

		public bool IsSet;
	}
}

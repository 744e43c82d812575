/*
 * Pairs an option name with an enabled flag.
 */
namespace tjfzh
{
	internal struct NamedOption
	{
		public string Name;
		public bool Enabled;
	}
}

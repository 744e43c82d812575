/*
 * Declares an internal attribute that takes one string and stores nothing.
 */
namespace A
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}

/*
 * Defines an internal attribute whose constructor takes one string and keeps nothing.
 */
namespace A
{
	internal class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str)
		{ }
	}
}

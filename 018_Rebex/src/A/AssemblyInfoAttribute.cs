/*
 * Sets the assembly's title, description and version metadata, and declares an assembly-level
 * attribute whose constructor takes one string and keeps nothing.
 */
using System;
using System.Reflection;

[assembly: AssemblyTitle("Rebex Syslog [.NET 4.0]")]
[assembly: AssemblyDescription("Provides client functionality to send messages using Syslog in .NET")]
[assembly: AssemblyCompany("Rebex")]
[assembly: AssemblyProduct("Rebex Syslog")]
[assembly: AssemblyVersion("1.1.6191.2")]

namespace A
{
	using System;

	[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = false)]
	class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}

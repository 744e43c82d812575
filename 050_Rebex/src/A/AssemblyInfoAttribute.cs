/*
 * Defines an assembly-level attribute whose constructor takes one string and stores nothing.
 */
using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Reflection;

namespace A
{
	[AttributeUsageAttribute(AttributeTargets.Assembly)]
	class AssemblyInfoAttribute : System.Attribute
	{
		public AssemblyInfoAttribute(string str) { }
	}
}

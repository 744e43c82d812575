using System;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Marks a settings class with a fixed verb ("run"); several verbs are matched in Index order.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class VerbAttribute : VerbAttributeBase
	{
		public VerbAttribute(string name) : base(name)
		{
		}
	}
}

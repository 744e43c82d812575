using System;
using System.Reflection;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Marks a property that takes whatever word stands in the verb's place; Name is shown as &lt;name&gt;.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class VariableVerbAttribute : VerbAttributeBase
	{
		public VariableVerbAttribute(string name) : base(name)
		{
		}

		/// <summary>
		/// Set by OptionClassMetadata.CreateFrom to the property carrying this attribute.
		/// </summary>
		internal PropertyInfo Property
		{
			get;
			set;
		}
	}
}

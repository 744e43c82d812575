using System;
using System.Reflection;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Marks a property that takes a positional value; values are filled in Order.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ValueAttribute : Attribute
	{
		public ValueAttribute(string name, int order = 0)
		{
			Name = name ?? throw new ArgumentNullException(nameof(name));
			Order = order;
		}

		public string Name
		{
			get;
		}

		public int Order
		{
			get;
		}

		public bool Required
		{
			get; set;
		}

		/// <summary>
		/// Set by OptionClassMetadata.CreateFrom to the property carrying this attribute.
		/// </summary>
		internal PropertyInfo Property
		{
			get; set;
		}
	}
}

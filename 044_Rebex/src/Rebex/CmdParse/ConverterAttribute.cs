/*
 * Abstract attribute for properties or fields; subclasses turn an input string into a
 * ConversionResult.
 */
using System;

namespace Rebex.CmdParse {
	/// <summary>
	/// An abstract converter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public abstract class ConverterAttribute : Attribute {
		public abstract ConversionResult Convert(string input);
	}
}

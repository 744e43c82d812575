/*
 * Subclasses convert a field's or property's string input into a ConversionResult.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.CmdParse;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public abstract class CustomMappingAttribute : Attribute
{
    public abstract ConversionResult TryConvert(string s);
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Rebex.CmdParse.FSharp;

/// <summary>
/// This is a wildly unscientific way to determine whether a given type is an F# record, but it
/// seems to work -- at least for our purposes here in this library.
/// </summary>
public static class RecordHelper
{
    const string compilationMappingAttributeFullName = "Microsoft.FSharp.Core.CompilationMappingAttribute";

    public static bool IsFSharpRecord(this Type t)
    {
        // SingleOrDefault throws if the attribute appears more than once on the type.
        var compilationMappingAttribute =
            t.CustomAttributes.SingleOrDefault(
                (CustomAttributeData o) => o.AttributeType.FullName == compilationMappingAttributeFullName);

        if (compilationMappingAttribute is null)
            return false;

        // Only the single-argument form carrying SourceConstructFlags is accepted; other forms
        // count as not a record.
        if (compilationMappingAttribute.ConstructorArguments.Count != 1)
            return false;

        if (compilationMappingAttribute.ConstructorArguments[0].ArgumentType.FullName !=
            "Microsoft.FSharp.Core.SourceConstructFlags")
            return false;

        // Record flag value is 2
        return (int)compilationMappingAttribute.ConstructorArguments[0].Value! == 2;
    }

    public static object InstantiateRecord(this Type t)
    {
        // Assumes exactly one public constructor; Single throws otherwise.
        var ctr = t.GetConstructors().Single();
        var ctps = ctr.GetParameters();
        var arguments = new object[ctps.Length];
        for (var i = 0; i < arguments.Length; i++)
        {
            var ctp = ctps[i];
            // Reference-type parameters get null and value types their default instance, so every
            // field starts empty.
            arguments[i] = ctp.ParameterType.IsInterface || ctp.ParameterType.IsClass ? null : Activator.CreateInstance(ctp.ParameterType);
        }

        return ctr.Invoke(arguments);
    }
}

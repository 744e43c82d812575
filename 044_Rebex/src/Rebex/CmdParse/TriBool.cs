/*
 * Three-state boolean whose zero value is Third, so a default TriBool converts to null through
 * ToNullableBool.
 */
namespace Rebex.CmdParse;

public enum TriBool
{
    Third = 0,
    True = 1,
    False = 2
}

public static class TriBoolExtensions
{
    public static bool? ToNullableBool(this TriBool triBool)
        =>
            triBool switch
            {
                TriBool.True => true,
                TriBool.False => false,
                _ => default(bool?)
            };
}

/*
 * Represents a conversion outcome as one of two records: a success holding a possibly null value,
 * or a failure holding an error message.
 */
using System.Diagnostics.CodeAnalysis;

namespace Rebex.CmdParse;

public abstract record ConversionResult;

public record ConversionResultOk(
    [property: MaybeNull, AllowNull]
    object Value) : ConversionResult
{
    public void Deconstruct(
        [MaybeNull]
        out object Value)
        =>
            Value = this.Value;
}

public record ConversionResultFailed(
    string Error) : ConversionResult
{
    public void Deconstruct(
        out string Error)
        =>
            Error = this.Error;
}

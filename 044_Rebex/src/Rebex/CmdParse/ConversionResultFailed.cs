/*
 * Failed outcome of a value conversion, holding its error message in a record.
 */
namespace Rebex.CmdParse;

public record ConversionResultFailed(string Error) : ConversionResult;

/*
 * Successful outcome of a value conversion, holding the converted value as an untyped object.
 */
namespace Rebex.CmdParse;

public record ConversionResultOk(object Value) : ConversionResult;

/*
 * Turns one silkc extension into its byte form.
 */
namespace ollck;

internal interface IExtensionEncoder
{
	yiuvx<byte> Encode(silkc extension);
}

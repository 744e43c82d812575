/*
 * Internal enum of six formats numbered 0 to 5; Default is zero.
 */
namespace Ews
{
	internal enum DataFormat
	{
		Default,
		Text,
		Html,
		Mime,
		Xml,
		Binary
	}
}

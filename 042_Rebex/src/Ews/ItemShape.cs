/*
 * Internal enum of ten shapes, Default at 0 through Custom at 9.
 */
namespace Ews
{
	internal enum ItemShape
	{
		Default,
		IdOnly,
		Headers,
		Envelope,
		Summary,
		Body,
		Mime,
		Full,
		Attachments,
		Custom
	}
}

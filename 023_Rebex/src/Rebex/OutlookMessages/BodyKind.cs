/*
 * Names the three body formats: plain text, HTML and RTF.
 */
namespace Rebex.OutlookMessages
{
	internal enum BodyKind
	{
		Plain,
		Html,
		Rtf
	}
}

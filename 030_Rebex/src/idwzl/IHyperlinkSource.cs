/*
 * Reports whether a hyperlink exists and fills caller-supplied builders with it and its id.
 */
using Rebex.TerminalEmulation;
using System.Text;

namespace idwzl
{
	internal interface IHyperlinkSource
	{
		bool HasHyperlink { get; }

		void GetHyperlink(StringBuilder hyperlink, StringBuilder id);
	}
}

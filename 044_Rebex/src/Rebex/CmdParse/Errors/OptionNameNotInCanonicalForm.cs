/*
 * Error for an option supplied under a name other than its canonical one. Both names must be
 * non-null, and both appear in the message.
 */
using System;

namespace Rebex.CmdParse.Errors
{
	public class OptionNameNotInCanonicalForm : IError
	{
		public OptionNameNotInCanonicalForm(string canonicalName, string usedName)
		{
			CanonicalName = canonicalName ?? throw new ArgumentNullException(nameof(canonicalName));
			UsedName = usedName ?? throw new ArgumentNullException(nameof(usedName));
		}
		public string CanonicalName { get; }

		public string UsedName { get; }

		public override string ToString()
		{
			return $"Option '{CanonicalName}' not in canonical form. Supplied name was '{UsedName}'.";
		}
	}
}

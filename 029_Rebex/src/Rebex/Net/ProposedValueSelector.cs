/*
 * Value selector singleton that accepts whatever was proposed by copying Proposed into Selected. A
 * null selection throws ArgumentNullException.
 */
using System;

namespace Rebex.Net
{
	internal class ProposedValueSelector : IValueSelector
	{
		private ProposedValueSelector()
		{
		}

		void IValueSelector.Select(ValueSelection selection)
		{
			if (selection == null)
			{
				throw new ArgumentNullException(StringTable.Get(42073));
			}

			selection.Selected = selection.Proposed;
		}

		public static readonly ProposedValueSelector Instance = new ProposedValueSelector();
	}
}

/*
 * Time zone transition on one fixed calendar date; its To target comes from TransitionType.
 */
using System;

namespace Rebex.Exchange
{
	internal class AbsoluteDateTransitionType:TransitionType
	{
		public DateTime TransitionDate;
	}
}

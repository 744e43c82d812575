/*
 * Time zone given by periods and transition groups, plus a top-level transition list, an id and a
 * name.
 */
namespace Rebex.Exchange
{
	internal class TimeZoneDefinitionType
	{
		public PeriodType[] Periods;

		public ArrayOfTransitionsType[] TransitionsGroups;

		public ArrayOfTransitionsType Transitions;

		public string Id;

		public string Name;
	}
}

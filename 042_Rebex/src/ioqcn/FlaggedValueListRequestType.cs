/*
 * Request data with a string array and an IsEnabled flag paired with IsEnabledSpecified.
 */
namespace ioqcn
{
	internal class FlaggedValueListRequestType : pyhvi
	{
		public string[] Values;

		public bool IsEnabled;

		public bool IsEnabledSpecified;
	}
}

/*
 * Holds two shared, read-only ihewo presets that differ only in their vprgb value. Both request
 * ordered output; the constructor is private, so nothing can be instantiated.
 */
namespace niwbg
{
	internal class DataFlowNodeSettingsPresets
	{
		private static readonly ihewo defaultSettings = new ihewo(vprgb.yxban, cqcts.osyxf, ensureOrdered: true);

		private static readonly ihewo alternativeSettings = new ihewo(vprgb.xcexj, cqcts.osyxf, ensureOrdered: true);

		public static ihewo DefaultSettings => defaultSettings;

		public static ihewo AlternativeSettings => alternativeSettings;

		private DataFlowNodeSettingsPresets()
		{
		}
	}
}

/*
 * Extension that returns value.ToString(), or the text <Null> when value is null.
 */
namespace rtuin
{
	internal static class oyyna
	{
		public static string ToStringOrNull(this object value)
		{
			if (value != null) return value.ToString();
			return "<Null>";
		}
	}
}

/// <summary>
/// Holds four static string-to-int dictionaries; none is created here, so each starts null.
/// </summary>
internal class QCI
{
	internal static System.Collections.Generic.Dictionary<string, int> WB;

	internal static System.Collections.Generic.Dictionary<string, int> IB;

	internal static System.Collections.Generic.Dictionary<string, int> LB;

	internal static System.Collections.Generic.Dictionary<string, int> NB;
}

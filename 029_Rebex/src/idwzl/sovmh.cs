/*
 * Shared single wvwat instance whose qdilu always returns dwxsl.xqiyf and whose gphmz returns a
 * fixed name.
 */
namespace idwzl
{
internal class sovmh : wvwat
{
	private const string _typeString = "ZeroDataAvailableProvider";

	public static sovmh daljg { get { return _instance; } }

	public uybxl<int> qdilu()
	{
		return dwxsl.xqiyf;
	}

	public string gphmz { get { return _typeString; } }

	private static readonly sovmh _instance = new sovmh();

}
}

/// <summary>
/// Returns a new veppk.msuod on each call, built from fixed constructor arguments.
/// </summary>
internal static class ProductInfo
{
	public static veppk.msuod GetDescriptor()
	{
		return new veppk.msuod(veppk.rjwwa.ydcma, az.bp(25781), 7906, az.bp(25778), az.bp(25785), veppk.xzqni.hszth);
	}
}

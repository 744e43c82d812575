/*
 * Public contract whose wjqeb builds a yzwyl from a hepfx and an mbucl.
 */
namespace tvxml
{
	using System.Security.Cryptography;
	
	public interface gyfit
	{
		yzwyl wjqeb(hepfx chewa, mbucl nshwc);
	}
}

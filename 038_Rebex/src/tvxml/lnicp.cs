/*
 * Disposable noahm whose gkrzy takes a byte array and an int and returns an int.
 */
namespace tvxml
{
	using System;
	
	internal interface lnicp : noahm, IDisposable
	{
		int gkrzy(byte[] znujy, int ymnyt);
	}
}

/*
 * Disposable noahm whose jvxbi takes a byte array and two int arguments.
 */
namespace tvxml
{
	using System;
	
	internal interface dzfgc : noahm, IDisposable
	{
		void jvxbi(byte[] nixzq, int vbaio, int ulyiq);
	}
}

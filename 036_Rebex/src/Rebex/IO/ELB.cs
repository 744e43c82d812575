/*
 * Stream helpers. A reads until D bytes arrive or Read returns 0, and returns the count read. B
 * copies A to B in 4096-byte chunks until the end of A.
 */
namespace Rebex.IO
{
	/// <summary>
	/// Stream utilities.
	/// </summary>
	/// <exclude/>
	internal class ELB
	{
		internal static int A(System.IO.Stream A, byte[] B, int C, int D)
		{
			int a;
			int b;
			a = 0;
			do
			{
				b = A.Read(B, C + a, D - a);
				a += b;
				if (b == 0)
				{
					break;
				}
			} while (a != D);
			return a;
		}
		internal static void B(System.IO.Stream A, System.IO.Stream B)
		{
			int a;
			byte[] b;
			int c;
			int d;
			a = 4096;
			b = new byte[a];
			d = 0;
			do
			{
				c = A.Read(b, 0, a);
				B.Write(b, 0, c);
				d += c;
			} while (c != 0);
		}
	}
}

/*
 * Plain mutable struct of four int fields, X, Y, Z and W.
 */
namespace tjfzh
{
	internal struct Int4
	{
		public int X;
		public int Y;
		public int Z;
		public int W;
	}
}

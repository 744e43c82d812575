/*
 * Picks the gwoun<T0> strategy once per T0 in its static constructor: qunzc when oqlol.ftcav is
 * true, otherwise ypyzx.
 */
namespace idwzl
{
	/// <exclude/>
	internal class wfcae<T0> : oqlol
	{
		private static gwoun<T0> strategy;

		static wfcae()
		{
			okofx=oqlol.ftcav ? 
									(gwoun<T0>)qunzc<T0>.ahwte : 
									(gwoun<T0>)ypyzx<T0>.nmwso;
		}
		
		public static gwoun<T0> okofx 
		{ 
			get 
			{ 
				return strategy; 
			}
			private set 
			{ 
				strategy = value;
			}
		}
	}
}

/*
 * Holds a process-wide flag that is set once in the static constructor. ReadInitialValue returns
 * false, so ftcav is false.
 */
namespace idwzl
{
	/// <exclude/>
	internal class oqlol
	{
		private static bool enabled;

		static oqlol()
		{
			ftcav=ReadInitialValue();
		}
		
		public static bool ftcav 
		{ 
			get 
			{ 
				return enabled;
			}
			private set 
			{								
				enabled = value; 
			}
		}
		
		private static bool ReadInitialValue()
		{
				return false;
		}
		
	}
}

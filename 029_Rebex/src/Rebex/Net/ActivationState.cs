/*
 * Holds an enabled flag and a uxcgt handler. A successful TryActivate sets lagpz, and after that,
 * turning IsEnabled on calls handler.hfqmj when faany.soxyx holds.
 */
namespace Rebex.Net
{
	internal sealed class ActivationState : swjdy
	{
		private bool isEnabled;

		private uxcgt handler;

		public ActivationState()
		{
			Handler = new uxcgt();
			IsEnabled = false;
		}

		public bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				// Only a false-to-true change can fire hfqmj; setting true again while already
				// enabled does nothing.
				if (!isEnabled && value && lagpz)
				{
					if (faany.soxyx)
					{
						handler.hfqmj();
					}
				}

				isEnabled = value;
			}
		}

		public bool TryActivate()
		{
			bool num = qtibi.hfqmj();
			if (num)
			{
				lagpz = ppbqw = true;
			}

			return num;
		}

		public bool TryCheck()
		{
			return fsbhf.hfqmj();
		}

		public uxcgt Handler
		{
			get
			{
				return handler;
			}
			private set
			{
				handler = value;
			}
		}
	}
}

/*
 * Pairs a parent object with a settable number, flag and jwxvo value, giving each new instance an
 * initial number from a counter shared by all instances.
 */
using System.Threading;

namespace sjqkt
{
	using Rebex.Net;

	internal class rxtkc
	{
		private int id;
		private readonly object owner;
		private jwxvo data;
		private bool flag;
		private static int lastId;

		public int jlpqm
		{
			get => id;
			set => id = value;
		}

		public bool zupef
		{
			get => flag;
			set => flag = value;
		}

		public object pukwm => owner;

		public jwxvo fsask
		{
			get => data;
			set => data = value;
		}

		public rxtkc(object parent)
		{
			// The atomic increment keeps numbers distinct when instances are built on several
			// threads; the first instance gets 1.
			id = System.Threading.Interlocked.Increment(ref lastId);
			owner = parent;
		}
	}
}

/*
 * Holds four public boolean switches, one internal switch and two vtgrl mode values, each a plain
 * get/set property over its own field. The constructor turns on the second and third flags and
 * sets both modes, so the first, fourth and internal flags start false.
 */
namespace sbjhn
{
	internal class ProcessingOptions
	{
		bool firstFlag;
		public bool FirstFlag { get { return firstFlag; } set { firstFlag = value; } }

		bool secondFlag;
		public bool SecondFlag { get { return secondFlag; } set { secondFlag = value; } }

		bool thirdFlag;
		public bool ThirdFlag { get { return thirdFlag; } set { thirdFlag = value; } }

		bool fourthFlag;
		public bool FourthFlag { get { return fourthFlag; } set { fourthFlag = value; } }

		vtgrl firstMode;
		public vtgrl FirstMode { get { return firstMode; } set { firstMode = value; } }

		vtgrl secondMode;
		public vtgrl SecondMode { get { return secondMode; } set { secondMode = value; } }

		/// <summary>
		/// Unlike the other flags, this one is settable only from inside the assembly.
		/// </summary>
		bool internalFlag;
		internal bool InternalFlag { get { return internalFlag; } set { internalFlag = value; } }

		internal ProcessingOptions()
		{
			this.SecondFlag = true;
			this.ThirdFlag = true;
			this.FirstMode = vtgrl.yezac;
			this.SecondMode = vtgrl.ijphq;
		}
	}
}

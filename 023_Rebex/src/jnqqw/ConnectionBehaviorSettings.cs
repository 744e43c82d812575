/*
 * Holds mutable connection settings: four public boolean flags, two ixbmy values and one internal
 * flag, each a plain field behind a property that does no checking. The constructor sets the
 * defaults, so a new instance has OptionB and OptionC on, the other flags off, and the ixbmy
 * values set to dafwr and jgpgz.
 */
using System.Net.Sockets;

namespace jnqqw
{
	internal class ConnectionBehaviorSettings
	{
		private bool optionA;
		public bool OptionA
		{
			get
			{
				return optionA;
			}
			set
			{
				optionA = value;
			}
		}
		private bool optionB;
		public bool OptionB
		{
			get
			{
				return optionB;
			}
			set
			{
				optionB = value;
			}
		}
		private bool optionC;
		public bool OptionC
		{
			get
			{
				return optionC;
			}
			set
			{
				optionC = value;
			}
		}
		private bool optionD;
		public bool OptionD
		{
			get
			{
				return optionD;
			}
			set
			{
				optionD = value;
			}
		}
		private ixbmy firstPolicy;
		public ixbmy FirstPolicy
		{
			get
			{
				return firstPolicy;
			}
			set
			{
				firstPolicy = value;
			}
		}
		private ixbmy secondPolicy;
		public ixbmy SecondPolicy
		{
			get
			{
				return secondPolicy;
			}
			set
			{
				secondPolicy = value;
			}
		}
		private bool internalOption;

		/// <summary>
		/// Only code in the same assembly can read or change this flag.
		/// </summary>
		internal bool InternalOption
		{
			get
			{
				return internalOption;
			}
			set
			{
				internalOption = value;
			}
		}

		internal ConnectionBehaviorSettings()
		{
			OptionB = true;
			OptionC = true;
			FirstPolicy = ixbmy.dafwr;
			SecondPolicy = ixbmy.jgpgz;
		}
	}
}

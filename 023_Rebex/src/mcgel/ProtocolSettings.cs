/*
 * Holds four boolean options and two pcvzb modes with preset defaults, read and written through
 * plain properties that neither validate nor react to changes.
 */
namespace mcgel // External/mcgel/nqduo.cs
{
	/// <exclude/>
	internal class ProtocolSettings
	{
		#region Fields

		/// <summary>
		/// New instances start with the second and third flags on and the first and fourth off.
		/// </summary>
		private bool firstFlag = false;
		private bool secondFlag = true;
		private bool thirdFlag = true;
		private bool fourthFlag = false;
		private pcvzb primaryMode = pcvzb.njvif;
		private pcvzb secondaryMode = pcvzb.qhmyn;
		/// <summary>
		/// Stays false unless set, and only code in this assembly can reach it.
		/// </summary>
		private bool internalFlag;
		#endregion

		#region Properties

		public bool FirstFlag
		{
			get
			{
				return firstFlag;
			}
			set
			{
				firstFlag = value;
			}
		}

		public bool SecondFlag
		{
			get
			{
				return secondFlag;
			}
			set
			{
				secondFlag = value;
			}
		}

		public bool ThirdFlag
		{
			get
			{
				return thirdFlag;
			}
			set
			{
				thirdFlag = value;
			}
		}

		public bool FourthFlag
		{
			get
			{
				return fourthFlag;
			}
			set
			{
				fourthFlag = value;
			}
		}

		public pcvzb PrimaryMode
		{
			get
			{
				return primaryMode;
			}
			set
			{
				primaryMode = value;
			}
		}

		public pcvzb SecondaryMode
		{
			get
			{
				return secondaryMode;
			}
			set
			{
				secondaryMode = value;
			}
		}

		internal bool InternalFlag
		{
			get
			{
				return internalFlag;
			}
			set
			{
				internalFlag = value;
			}
		}
		#endregion

		/// <summary>
		/// Only this assembly can create instances, and each starts from the field initializers
		/// above.
		/// </summary>
		internal ProtocolSettings()
		{
		}
	}
}

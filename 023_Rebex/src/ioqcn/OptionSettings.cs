/*
 * Holds a group of option values as plain read-write properties: four public flags, two modes of
 * type rvhvj and one internal flag. Each property reads and writes its own backing field with no
 * checks. The constructor sets the starting values, and any later write simply replaces them.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security;
using Rebex.IO;
using Rebex;

namespace ioqcn
{
	internal class OptionSettings
	{
		/// <summary>
		/// FirstFlag, FourthFlag and InternalFlag are not set here, so they start as false.
		/// </summary>
		internal OptionSettings()
		{
			this.ThirdFlag = true;
			this.SecondFlag = true;
			this.PrimaryMode = rvhvj.qdvlh;
			this.SecondaryMode = rvhvj.eaaax;
		}

		private bool firstFlag;
		public bool FirstFlag
		{
			get
			{
				return this.firstFlag;
			}
			set
			{
				this.firstFlag = value;
			}
		}

		private bool secondFlag;
		public bool SecondFlag
		{
			get
			{
				return this.secondFlag;
			}
			set
			{
				this.secondFlag = value;
			}
		}

		private bool thirdFlag;
		public bool ThirdFlag
		{
			get
			{
				return this.thirdFlag;
			}
			set
			{
				this.thirdFlag = value;
			}
		}

		private bool fourthFlag;
		public bool FourthFlag
		{
			get
			{
				return this.fourthFlag;
			}
			set
			{
				this.fourthFlag = value;
			}
		}

		private rvhvj primaryMode;
		public rvhvj PrimaryMode
		{
			get
			{
				return this.primaryMode;
			}
			set
			{
				this.primaryMode = value;
			}
		}

		private rvhvj secondaryMode;
		public rvhvj SecondaryMode
		{
			get
			{
				return this.secondaryMode;
			}
			set
			{
				this.secondaryMode = value;
			}
		}

		private bool internalFlag;
		/// <summary>
		/// Only code in the same assembly can see this property, unlike the others.
		/// </summary>
		internal bool InternalFlag
		{
			get
			{
				return this.internalFlag;
			}
			set
			{
				this.internalFlag = value;
			}
		}
	}
}

/*
 * Holds four flags, an internal flag and two lkalf mode values behind plain get/set properties
 * with no checks; a new instance starts from the constructor's defaults.
 */
namespace tkxsy
{
	
	internal class MailOptions
	{
		
		private bool firstOption;
		
		private bool secondOption;
		
		private bool thirdOption;
		
		private bool fourthOption;
		
		private lkalf primaryMode;
		
		private lkalf secondaryMode;
		
		private bool internalOption;
		
		public bool FirstOption
		{
			get { return firstOption; }
			set { firstOption = value; }
		}
		
		public bool SecondOption
		{
			get { return secondOption; }
			set { secondOption = value; }
		}
		
		public bool ThirdOption
		{
			get { return thirdOption; }
			set { thirdOption = value; }
		}
		
		public bool FourthOption
		{
			get { return fourthOption; }
			set { fourthOption = value; }
		}
		
		public lkalf PrimaryMode
		{
			get { return primaryMode; }
			set { primaryMode = value; }
		}
		
		public lkalf SecondaryMode
		{
			get { return secondaryMode; }
			set { secondaryMode = value; }
		}
		
		/// <summary>
		/// Internal, unlike the other properties, so only code in this assembly can read or set it.
		/// </summary>
		internal bool InternalOption
		{
			get { return internalOption; }
			set { internalOption = value; }
		}
		
		/// <summary>
		/// Only the second and third flags start true; the others keep the bool default, false.
		/// </summary>
		internal MailOptions()
		{
			SecondOption = true;
			ThirdOption = true;
			PrimaryMode = lkalf.xtzfj;
			SecondaryMode = lkalf.gejjp;
		}
	}
}

/*
 * Holds a mutable set of processing settings (four public flags, two bjsdx modes and an internal
 * flag), each exposed through a plain property with no validation or change notification.
 */
namespace brisalix
{
	internal class ProcessingOptions
	{
		private bool firstFlag;
		private bool secondFlag;

		private bool thirdFlag;
		private bool fourthFlag;

		private bjsdx primaryMode;
		private bjsdx secondaryMode;

		private bool internalFlag;

		public bool		FirstFlag
		{
			get { return firstFlag; }
			set { firstFlag = value; }
		}
		public bool		SecondFlag
		{
			get { return secondFlag; }
			set { secondFlag = value; }
		}

		public bool		ThirdFlag
		{
			get { return thirdFlag; }
			set { thirdFlag = value; }
		}
		public bool		FourthFlag
		{
			get { return fourthFlag; }
			set { fourthFlag = value; }
		}

		public bjsdx		PrimaryMode
		{
			get { return primaryMode; }
			set { primaryMode = value; }
		}
		public bjsdx		SecondaryMode
		{
			get { return secondaryMode; }
			set { secondaryMode = value; }
		}

		/// <summary>
		/// Unlike the other settings, this flag is exposed as internal rather than public.
		/// </summary>
		internal bool InternalFlag
		{
			get { return internalFlag; }
			set { internalFlag = value; }
		}

		/// <summary>
		/// SecondFlag and ThirdFlag start true, while FirstFlag, FourthFlag and InternalFlag keep
		/// the bool default of false; the modes start as udnvi and fqyvi.
		/// </summary>
		internal ProcessingOptions()
		{
			SecondFlag = true;
			ThirdFlag = true;
			PrimaryMode = bjsdx.udnvi;
			SecondaryMode = bjsdx.fqyvi;
		}
	}
}

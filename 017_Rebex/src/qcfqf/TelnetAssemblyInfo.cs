namespace qcfqf
{
	static class TelnetAssemblyInfo
	{
		public static zcfqr GetInfo()
		{
			return new zcfqr((erxth)8192, "Telnet", 9391, "7.0.9391", ".NET Framework 3.5 SP1", (rvxso)1);
		}
	}
}

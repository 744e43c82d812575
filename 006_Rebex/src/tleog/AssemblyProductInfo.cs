namespace tleog
{
	internal static class AssemblyProductInfo
	{
		public static egksz GetProductInfo()
		{
			return new egksz(
				eumlt.FileTransfer, "FileTransfer", 9313, "7.0.9313", ".NET Standard 2.0", zifvf.Free);
		}
	}
}

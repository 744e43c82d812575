namespace kqsdr
{
	internal static class ProductInfo
	{
		/// <summary>
		/// Returns a new object on each call, built only from constants.
		/// </summary>
		public static tflpx Create()
		{
			// 8865 matches the last segment of the version string.
			return new tflpx(jjehd._8_, "FileTransfer", 8865, "7.0.8865", ".NET Standard 2.1", (dtftg)1);
		}
	}
}

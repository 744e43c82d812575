/*
 * Builds a new ppkkm from fixed values on each call; 9820 reappears in "8.0.9820".
 */
using KSYOO;
using static MFDDT.pepwp;

namespace Rebex.FileTransfer;

internal static class ProductChecker
	{
		public  static ppkkm GetProductInfo()
		{
			return new ppkkm(shtyw.krqane, "FileTransfer", 9820, "8.0.9820", ".NET 6", cfnbk.qciiw);
		}
	}

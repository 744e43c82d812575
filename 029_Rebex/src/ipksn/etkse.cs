/*
 * Settable int, string and DecompressionMethods values, a CancellationTokenSource, and three void
 * operations; zjdii takes a string and an Exception.
 */
namespace ipksn
{
	internal interface etkse
	{
		int clqwk { get; set; }
		System.Threading.CancellationTokenSource nlhtb { get; }
		string hprmn { get; set; }
		System.Net.DecompressionMethods kqjrm { get; set; }
		qnyau fcrtg { get; }
		void bqspc();
		void iisnl(bool p0);
		void zjdii(string p0, System.Exception p1);
	}
}

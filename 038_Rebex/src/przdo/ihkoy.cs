// Written from its callers (vvfjp, uktdr): the three switches for putting a private key into the platform key store.
namespace przdo
{
	public class ihkoy
	{
		public bool maqiv { get; set; }

		public bool rppyr { get; set; }

		public bool egzob { get; set; }
	}
}

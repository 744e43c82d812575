// Written from its caller (snwfy.ykwmw): a value that writes itself into an snwfy buffer.
namespace przdo
{
	internal interface duecw
	{
		void bqjaf(snwfy writer);
	}
}

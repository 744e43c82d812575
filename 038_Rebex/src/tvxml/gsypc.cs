/*
 * Sink with an fqkvi threshold ssjdm and two methods taking an fqkvi level with strings, one also
 * with a byte array and two ints.
 */
namespace tvxml
{
	internal interface gsypc
	{
		fqkvi ssjdm { get; }
				
		void nehzf(fqkvi gfdnh, string vlekw, string dbwhd);

		void vdrly(fqkvi nuaoq, string zzihu, string mqmpt, byte[] ncfwq, int ipmej, int yhdcp);
	}
}

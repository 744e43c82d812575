/*
 * Factory building lnicp, dzfgc, yvvcx or wqdrb objects from a byte array and an mkzna.
 */
namespace tvxml
{
	internal interface jlikk
	{
		lnicp wejqh(byte[] dhvdq, mkzna gnxyc);
		dzfgc posqm(byte[] hyxre, mkzna hedsq);
		yvvcx fonxm(byte[] yugwp, mkzna mkses);
		wqdrb ykegx(byte[] qluca, mkzna tczgz);
	}
}

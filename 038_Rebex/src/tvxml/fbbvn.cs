/*
 * Contract giving each of serbf and pmfxe a method returning acgkd and a boolean test.
 */
namespace tvxml
{
	internal interface fbbvn
	{
		acgkd qoqvc(serbf xfqan);
		bool nfbyq(serbf pzoaf);
		acgkd srjxg(pmfxe jdziv);
		bool ybxkj(pmfxe hqpty);
	}
}

/*
 * bqgfy takes seven values whose int, string, kmnqf, bool and bbvoa types match those of the
 * hkshc, yaphf, odeli, xsomk and epvqa properties.
 */
namespace ipksn
{
	internal interface qfjtk
	{
		int hkshc { get; }
		string yaphf { get; }
		bbvoa epvqa { get; }
		kmnqf odeli { get; }
		bool xsomk { get; }
		void oftvi();
		void bqgfy(int p0, string p1, kmnqf p2, bool p3, bbvoa p4, int p5, ycdtq<qojnb> p6);
		int sotnc();
		int aigjh();
	}
}

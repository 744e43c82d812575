/*
 * Two methods returning qeeue<fhkhp>; xmvnx takes the same inputs as tsbbi plus a rivrm.
 */
namespace sjqkt;

internal interface hcndd
{
	qeeue<fhkhp> tsbbi(cwyql<byte> p0, pcnvw p1, ogsvz<cprfx> p2, txaxc p3);

	qeeue<fhkhp> xmvnx(cwyql<byte> p0, pcnvw p1, rivrm p2, ogsvz<cprfx> p3, txaxc p4);
}

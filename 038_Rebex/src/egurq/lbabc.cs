/*
 * Extends migvt with a long nzxgj, buffer-range calls ileeb and ntnoz, dbsar taking a tcqqi origin
 * and offset, and zmdfk.
 */
namespace egurq;

internal interface lbabc : migvt
{
	long nzxgj { get; }

	int ileeb(byte[] buffer, int offset, int count);

	void ntnoz(byte[] buffer, int offset, int count);

	long dbsar(tcqqi origin, long offset);

	void zmdfk();
}

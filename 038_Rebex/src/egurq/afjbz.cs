/*
 * Path-keyed store contract: it lists by pattern, opens an lbabc with pboih mode and azioc access,
 * gets and sets ulsir per path, and runs source-to-target calls.
 */
namespace egurq;

internal interface afjbz
{
	pdfho xhaob(string path, string pattern);

	lbabc hmpdk(string path, pboih mode, azioc access);

	void tgqiq(string path);

	void eadmv(string path);

	void fgokf(string path);

	ulsir spjxv(string path);

	void ldyph(string path, ulsir info);

	void oorxi(string sourcePath, string targetPath);

	void otzxh(string sourcePath, string targetPath);

	rktbc cfker();
}

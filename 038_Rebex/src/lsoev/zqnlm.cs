/*
 * zqnlm has three members numbered from 0, so glvzb is its default value.
 */
namespace lsoev
{
	enum zqnlm
	{
		glvzb = 0,
		ulvfm = 1,
		chwlf = 2,
	}
}

/*
 * Public contract mapping a giqku request and rfjsf options to a wfsmc.
 */
namespace egurq;

public interface oaqyl
{
	wfsmc ywwmd(giqku request, rfjsf options);
}

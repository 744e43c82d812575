/*
 * Contract with one asynchronous method that takes an untyped object argument.
 */
using System.Threading.Tasks;

namespace telvetec;

interface vlxdi
{
	Task qzety(object p0);
}

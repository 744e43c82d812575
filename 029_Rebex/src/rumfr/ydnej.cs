/*
 * Its single asynchronous method takes a dteki and completes as a Task with no result.
 */
using System.Threading.Tasks;

namespace rumfr
{
	internal interface ydnej
	{
		Task zpkth(dteki p_ylxxo);
	}
}

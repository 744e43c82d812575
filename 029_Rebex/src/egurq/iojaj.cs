/*
 * An interface extending qkprl with an hilxr property, task members and a method returning a
 * cayfo.
 */
using System.Threading.Tasks;

namespace egurq
{
	internal interface iojaj : qkprl
	{
		hilxr jutfs { get; }

		gthgz<int> wlhcs { get; }

		Task aepho();

		void urtfx();

		cayfo khmzo();
	}
}

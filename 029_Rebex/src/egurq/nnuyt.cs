/*
 * An interface with a method returning Task<int> and a string property.
 */
using System.Threading.Tasks;

namespace egurq
{
	internal interface nnuyt
	{
		Task<int> fsfvq();

		string yqrto { get; }
	}
}

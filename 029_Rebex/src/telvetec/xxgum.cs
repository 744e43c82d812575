/*
 * Extends qdkjc with two properties, an async task, a void call and a method returning zlawo.
 */
using System.Threading.Tasks;

namespace telvetec;

interface xxgum : qdkjc
{
	nenop ldbek { get; }
	jkpit<int> ekhkl { get; }
	Task kqmvu();
	void czgcm();
	zlawo cqzlt();
}

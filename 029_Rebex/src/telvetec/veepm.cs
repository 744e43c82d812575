/*
 * Extends mvavm with one method that returns an unsigned 64-bit value.
 */
namespace telvetec;

interface veepm : mvavm
{
	ulong vlkgq();
}

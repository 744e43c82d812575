/*
 * Mutable struct of four int fields, all zero by default.
 */
namespace egurq;

internal struct lbfor
{
	public int rkjxq;

	public int hdbey;

	public int tqpby;

	public int zfaru;
}

/*
 * Contract for a labeled block set by Initialize and cleared by Reset, reporting length and
 * capacity separately.
 */
namespace kdbmv;

internal interface IDataBlock
{
	int Identifier { get; }

	string Label { get; }

	zpxeh Mode { get; }

	xjatf BlockType { get; }

	bool IsFinal { get; }

	void Reset();

	void Initialize(int identifier, string label, xjatf blockType, bool isFinal, zpxeh mode, int size, rbuuq<oyqlz> items);

	int GetLength();

	int GetCapacity();
}

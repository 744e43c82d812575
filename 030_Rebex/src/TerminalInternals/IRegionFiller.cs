/*
 * Fills a rectangle anchored at row and column, sized width by height, with one int value.
 */
namespace TerminalInternals;

internal interface IRegionFiller
{
    void FillRegion(int row, int col, int width, int height, int value);
}

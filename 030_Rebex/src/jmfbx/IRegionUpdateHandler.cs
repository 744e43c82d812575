/*
 * Callback that reports a changed rectangle by its four edges and an integer count.
 */
namespace jmfbx
{
    interface IRegionUpdateHandler
    {
        void OnRegionChanged(int left, int top, int right, int bottom, int count);
    }
}

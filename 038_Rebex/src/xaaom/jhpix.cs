/*
 * Extends tropz with a single boolean property, pynho.
 */
namespace xaaom;

internal interface jhpix : tropz
{
    bool pynho { get; }
}

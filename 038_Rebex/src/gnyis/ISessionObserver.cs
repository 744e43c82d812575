/*
 * An observer that can be switched on or off and attached to a uvvga target.
 */
namespace gnyis;
internal interface ISessionObserver
{
    void SetEnabled(bool enabled);
    void Attach(uvvga target);
}

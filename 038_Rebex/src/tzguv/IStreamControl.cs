/*
 * Turns a mode on or off and attaches a qbtxw value.
 */
namespace tzguv;

internal interface IStreamControl
{
    void SetMode(bool enabled);
    void Attach(qbtxw value);
}

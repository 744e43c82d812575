/*
 * Links an implementer to another ILinkable and removes that link.
 */
namespace huxpi;
internal interface ILinkable
{
void Unlink();
void Link(ILinkable other);
}

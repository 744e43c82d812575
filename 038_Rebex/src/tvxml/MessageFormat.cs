/*
 * Five message formats numbered 1 to 5, with no zero member.
 */
namespace tvxml
{
    public enum MessageFormat
    {
        Format1 = 1,
        Format2 = 2,
        Format3 = 3,
        Format4 = 4,
        Format5 = 5,
    }
}

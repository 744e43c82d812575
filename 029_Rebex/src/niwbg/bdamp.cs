/*
 * Serializer for eucfd messages whose crwvw override writes nothing to the output buffer.
 */
namespace niwbg
{
    internal class bdamp : uepml<eucfd>
    {
        protected override void crwvw(jcebb outputBuffer, eucfd message)
        {
        }
    }
}

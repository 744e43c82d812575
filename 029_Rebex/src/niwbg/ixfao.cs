/*
 * Writes an sodkr message entirely through the inherited fohsr helper.
 */
namespace niwbg
{
    internal class ixfao : uepml<sodkr>
    {
        protected override void crwvw(jcebb outputBuffer, sodkr message)
        {
            fohsr(outputBuffer, message);
        }
    }
}

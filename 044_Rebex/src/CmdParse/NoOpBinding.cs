/*
 * Binding whose Apply leaves the target untouched and which only reports the score given to its
 * constructor.
 */
namespace CmdParse
{
    public class NoOpBinding : IBinding
    {
        private readonly int score;
        public NoOpBinding(int score)
        {
            this.score = score;
        }
        public void Apply(object target)
        {
        }
        public int Score => score;
    }
}

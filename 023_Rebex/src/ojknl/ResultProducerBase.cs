/*
 * Abstract yosei subclass whose derived types must build a qnsqq result.
 */
namespace ojknl {
    internal abstract class ResultProducerBase : yosei {
        public abstract qnsqq CreateResult();
        /// <summary>
        /// Passes source and settings straight to the yosei constructor.
        /// </summary>
        public ResultProducerBase(wedqe source, lapkr settings) : base(source, settings) {
        }
    }
}

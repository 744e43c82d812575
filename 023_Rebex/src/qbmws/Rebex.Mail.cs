/*
 * Two abstract operation bases pass a session and log to pulnd's constructor and expose a result
 * through GetResult.
 */
namespace qbmws
{
    internal abstract class PropertyResultOperation : ResultOperation
    {
        public abstract rnnbs Result { get; }

        public PropertyResultOperation(jyecx session, rhlog log) : base(session, log) {}

        /// <summary>
        /// Forwards to Result, so subclasses supply only that property.
        /// </summary>
        public override rnnbs GetResult()
        {
            return Result;
        }
    }

    internal abstract class ResultOperation : pulnd
    {
        public abstract rnnbs GetResult();

        public ResultOperation(jyecx session, rhlog log) : base(session, log) {}
    }
}

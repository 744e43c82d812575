/*
 * ResultElementBase makes subclasses supply GetResult, and FixedResultElement does so by returning
 * its abstract Result property, so derived types only declare a value.
 */
namespace sqjia
{
    internal abstract class FixedResultElement : ResultElementBase
    {
        public abstract kwsvb Result { get; }

        public FixedResultElement(zqjou parent, kapka context) : base(parent, context)
        {
        }
        
        /// <summary>
        /// Result is read again on every call rather than cached here.
        /// </summary>
        public override kwsvb GetResult()
        {
            return Result;
        }
    }
    
    internal abstract class ResultElementBase : nruwy
    {
        public abstract kwsvb GetResult();
        
        public ResultElementBase(zqjou parent, kapka context) : base(parent, context)
        {
        }
    }
    
}

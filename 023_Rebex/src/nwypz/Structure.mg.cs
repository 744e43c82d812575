/*
 * Abstract base whose subclasses each produce their own nsgna node.
 */
namespace nwypz {
    
    internal abstract class StructureElement : mkitd {
        
        public abstract nsgna CreateNode();
        
        /// <summary>
        /// Passes both arguments unchanged to the mkitd constructor.
        /// </summary>
        public StructureElement(lhxop model, egjzh formatting) : 
                base(model, formatting) {
        }
    }
}

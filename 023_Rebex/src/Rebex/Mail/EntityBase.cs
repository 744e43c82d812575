/*
 * Abstract entity node whose subclasses each supply an EntityInfo.
 */
namespace Rebex.Mail {
    internal abstract class EntityBase : EntityNode {
        public abstract EntityInfo GetInfo();

        /// <summary>
        /// Owner and options go unchanged to EntityNode.
        /// </summary>
        public EntityBase(EntityOwner owner, EntityOptions options) : base(owner, options) {
        }
    }
}

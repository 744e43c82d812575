/*
 * Defines a fixed set of key objects, one for each file-system event stage, each a distinct
 * instance created once when the class is first initialized. Plain objects are compared by
 * reference, so no two of these keys are ever equal. That lets each one identify a single kind of
 * event without a name or number that could collide with another.
 */
namespace Rebex.IO.FileSystem
{
    /// <summary>
    /// Holds no instance data. The keys are static and readonly, so every use in the assembly
    /// shares the same objects and none can be reassigned. The class is internal, so the keys are
    /// not visible outside the assembly.
    /// </summary>
    internal class EventKeys
    {
        /// <summary>
        /// new object() gives each field an identity and nothing else. ToString and GetHashCode
        /// carry no key name, so a key found at run time can only be recognised by comparing its
        /// reference with these fields.
        /// </summary>
        public static readonly object TypeProviderDisposing = new object();

        public static readonly object TypeEnumerating = new object();

        public static readonly object TypeEnumerated = new object();

        /// <summary>
        /// Most operations use three keys: a present-participle key, then a Succeeded key and a
        /// Failed key. An example is TypeProvidingNodes, TypeProvideNodesSucceeded and
        /// TypeProvideNodesFailed. Each of the three is a separate identity, so code that matches
        /// one stage does not match the other two.
        /// </summary>
        public static readonly object TypeProvidingNodes = new object();

        public static readonly object TypeProvideNodesSucceeded = new object();

        public static readonly object TypeProvideNodesFailed = new object();

        public static readonly object TypeProvidingNode = new object();

        public static readonly object TypeProvideNodeSucceeded = new object();

        public static readonly object TypeProvideNodeFailed = new object();

        public static readonly object TypeCheckingNodeExistence = new object();

        public static readonly object TypeCheckNodeExistenceSucceeded = new object();

        public static readonly object TypeCheckNodeExistenceFailed = new object();

        public static readonly object TypeGettingRootPath = new object();

        public static readonly object TypeGetRootPathSucceeded = new object();

        public static readonly object TypeGetRootPathFailed = new object();

        public static readonly object TypeGettingNodeProperty = new object();

        public static readonly object TypeGetNodePropertySucceeded = new object();

        public static readonly object TypeGetNodePropertyFailed = new object();

        public static readonly object TypeSettingNodeProperty = new object();

        public static readonly object TypeSetNodePropertySucceeded = new object();

        public static readonly object TypeSetNodePropertyFailed = new object();

        public static readonly object TypeCreatingNodeMove = new object();

        public static readonly object TypeCreateNodeMoveSucceeded = new object();

        public static readonly object TypeCreateNodeMoveFailed = new object();

        public static readonly object TypeCreatingNodeCopy = new object();

        public static readonly object TypeCreateNodeCopySucceeded = new object();

        public static readonly object TypeCreateNodeCopyFailed = new object();

        public static readonly object TypeDeletingNode = new object();

        public static readonly object TypeDeleteNodeSucceeded = new object();

        public static readonly object TypeDeleteNodeFailed = new object();

        public static readonly object TypeCreatingNode = new object();

        public static readonly object TypeCreateNodeSucceeded = new object();

        public static readonly object TypeCreateNodeFailed = new object();

        public static readonly object TypeSettingNodeAttributes = new object();

        public static readonly object TypeSetNodeAttributesSucceeded = new object();

        public static readonly object TypeSetNodeAttributesFailed = new object();

        /// <summary>
        /// Not every stage follows that three-key shape. This key stands alone, as do
        /// TypeGettingNodeTimeInfo and TypeGettingNodeSize. TypeReadingSymlinkTarget and
        /// TypeEnumeratingSubNodes are each followed by a single Succeeded key.
        /// </summary>
        public static readonly object TypeGettingNodeAttributes = new object();

        public static readonly object TypeSettingNodeTimeInfo = new object();

        public static readonly object TypeSetNodeTimeInfoSucceeded = new object();

        public static readonly object TypeSetNodeTimeInfoFailed = new object();

        public static readonly object TypeGettingNodeTimeInfo = new object();

        public static readonly object TypeSizingNode = new object();

        public static readonly object TypeSizeNodeSucceeded = new object();

        public static readonly object TypeSizeNodeFailed = new object();

        public static readonly object TypeGettingNodeSize = new object();

        public static readonly object TypeCreatingSymlink = new object();

        public static readonly object TypeCreateSymlinkSucceeded = new object();

        public static readonly object TypeCreateSymlinkFailed = new object();

        public static readonly object TypeReadingSymlinkTarget = new object();

        public static readonly object TypeReadSymlinkTargetSucceeded = new object();

        public static readonly object TypeEnumeratingSubNodes = new object();

        public static readonly object TypeGetSubNodesSucceeded = new object();

        public static readonly object TypeReadingNodeContent = new object();

        public static readonly object TypeReadNodeContentSucceeded = new object();

        public static readonly object TypeReadNodeContentFailed = new object();

        public static readonly object TypeGettingExtra = new object();

        public static readonly object TypeGetExtraSucceeded = new object();

        public static readonly object TypeGetExtraFailed = new object();

        public static readonly object TypeSettingExtra = new object();

        public static readonly object TypeSetExtraSucceeded = new object();

        public static readonly object TypeSetExtraFailed = new object();

        /// <summary>
        /// This key does not follow the -ing/Succeeded/Failed shape. It is a separate identity from
        /// TypeSettingExtra and its partners, so code keyed on TypeSettingExtra never matches it.
        /// </summary>
        public static readonly object TypeSettingExtraPropertyNotSupported = new object();
    }
}

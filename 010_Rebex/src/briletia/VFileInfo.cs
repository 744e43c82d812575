/*
 * Describes a file node that can be built from a name, a parent, time info and attributes, with
 * attributes defaulting to FileAttributes.Normal. It can also be built internally from an eylkk
 * and an issvn. GetFileInfo finds the node's lkrfi, checks it with erjxv.bfwmr and wraps it in an
 * rffld.
 */
using briletia.sbetk;
using System;
using k = global::k;

namespace briletia

{
    public class VFileInfo : aevng
    {
        // exception messages
        private const string FileInfoMissingMessage = "VFileInfo object does not exist." +
                                          " Did you forget to set the property " +
                                          "FileSystemProviderSettings.EnableRegistrationAsDrive to true?";
        
        public VFileInfo(string nodeName, zrkob parent,
            twjaa nodeTimeInfo = default, dgklh attributes = default) : base(
            nodeName, yfuhu.File, parent, nodeTimeInfo,
            attributes ?? new dgklh(System.IO.FileAttributes.Normal))
        {
        }
        internal VFileInfo(eylkk file, issvn rFs, string overrideName = default) : base(file, rFs, overrideName)
        {
        }
        internal lkrfi GetDriveObject()
        {
            var currentNode = dpppf();
            lkrfi currentDriveObj;
            // When gajxs is true, the node is cast to ampne and qyrfz() supplies the object.
            // Otherwise the node itself is cast. Both paths use as, so a type mismatch gives null
            // instead of an exception.
            if (currentNode.gajxs)
            {
                currentDriveObj = ((ampne)currentNode).qyrfz() as lkrfi;
            }
            else
            {
                // ReSharper disable once SuspiciousTypeConversion.Global
                currentDriveObj = currentNode as lkrfi;
            }

            return currentDriveObj;
        }

        public rffld GetFileInfo()
        {
            var drive = GetDriveObject();
            if (erjxv.bfwmr(drive.qyrsn.alxsg) == default)
            {
                throw new System.InvalidOperationException(k.z(19515));
            }

            // The rffld is built from the lkrfi object itself, not from this node.
            return new rffld(drive);
        }
    }
}

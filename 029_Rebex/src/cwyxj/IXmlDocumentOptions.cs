/*
 * Cloneable XML document settings covering root skipping, date format, culture, reader and writer
 * settings, empty-element collapsing, which types are allowed, enum naming and checksums. All
 * twelve properties are read-write.
 */
using Rebex.IO;
using System;

namespace cwyxj
{
    public interface IXmlDocumentOptions : ICloneable
  {
    bool SkipRootElement { get; set; }

    tzizu DateTimeFormat { get; set; }

    miszv Culture { get; set; }

    nojcg WriterSettings { get; set; }

    szrma ReaderSettings { get; set; }

    bool CollapseEmptyElements { get; set; }

    bool AllowInternalClasses { get; set; }

    bool AllowStructures { get; set; }

    bool SerializeEnumsByName { get; set; }

    bool AddChecksum { get; set; }

    bool RequireChecksumAndDeclaration { get; set; }

    ChecksumAlgorithm ChecksumAlgorithm { get; set; }
  }
}

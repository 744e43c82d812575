/*
 * Numbers file-system operations consecutively from 1 to 20; 0 has no name, so
 * default(FileSystemOperation) matches no member.
 */
namespace gejbz
{
    internal enum FileSystemOperation
    {
        GetNode = 1,
        GetChildren = 2,
        CreateFile = 3,
        CreateDirectory = 4,
        Delete = 5,
        Rename = 6,
        Move = 7,
        Copy = 8,
        /// <summary>
        /// Content, length, attributes and times each form a Get/Set pair with adjacent values.
        /// </summary>
        GetContent = 9,
        SetContent = 10,
        GetLength = 11,
        SetLength = 12,
        GetAttributes = 13,
        SetAttributes = 14,
        GetTimes = 15,
        SetTimes = 16,
        GetHash = 17,
        Exists = 18,
        Open = 19,
        Close = 20,
    }
}

/*
 * Numbers each operation from 1 to 10, reserving None as 0, which is also the default of an
 * unassigned field.
 */
using Rebex;

namespace GraphInternal {
    internal enum GraphOperation {
        None = 0,
        ListFolders = 1,
        GetFolder = 2,
        CreateFolder = 3,
        DeleteFolder = 4,
        ListMessages = 5,
        GetMessage = 6,
        SendMessage = 7,
        MoveMessage = 8,
        UpdateMessage = 9,
        DeleteMessage = 10
    }
}

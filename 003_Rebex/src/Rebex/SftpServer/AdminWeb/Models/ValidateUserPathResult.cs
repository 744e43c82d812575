/*
 * Result of checking a user path: whether it exists and its access rights, with the rights
 * serialized to JSON as a plain integer under "accessRights".
 */
using System.Text.Json.Serialization;
using Rebex.IO.FileSystem;

namespace Rebex.SftpServer.AdminWeb.Models;

public class ValidateUserPathResult
{
    public bool Exists { get; init; }

    [JsonIgnore]
    public FileAccessRights AccessRights { get; init; }

    [JsonPropertyName("accessRights")]
    public int AccessRightsNum => (int) AccessRights;
}

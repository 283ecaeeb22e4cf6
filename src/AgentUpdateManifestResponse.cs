namespace OfficeOlympics.Shared;

/// <summary>
/// Contains the release asset information for a participant-device update.
/// </summary>
public class AgentUpdateManifestResponse
{
    public required string LatestVersion { get; set; }
    public required string InstallerUrl { get; set; }
    public required string Sha256 { get; set; }
    /// <summary>
    /// Optional; null means this manifest sets no minimum version.
    /// </summary>
    public string? MinimumSupportedVersion { get; set; }
}

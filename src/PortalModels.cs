using System;
using System.Collections.Generic;

namespace OfficeOlympics.Shared;

/// <summary>One-time privacy notice, removal, or reactivation notice for a participating device.</summary>
public class DeviceRemovalNoticeDto
{
    public required string ProfileId { get; set; }
    public required string Username { get; set; }
    /// <summary>
    /// The type name says removal, but the same shape also carries privacy notices and reactivation
    /// notices.
    /// </summary>
    public required string Reason { get; set; }
}

/// <summary>Response containing unseen device notices for the authenticated token.</summary>
public class DeviceRemovalNoticesResponse
{
    public required IReadOnlyList<DeviceRemovalNoticeDto> Notices { get; set; }
}

/// <summary>Personal record for a single metric.</summary>
public class PersonalRecordDto
{
    /// <summary>
    /// A double, so one shape holds both click counts and mouse distance.
    /// </summary>
    public required double Value { get; set; }
    /// <summary>
    /// Required but nullable: callers must assign it explicitly, and null is an allowed value.
    /// </summary>
    public required DateTimeOffset? DateUtc { get; set; }
}

/// <summary>Personal records across all four leaderboard metrics.</summary>
public class PersonalRecordsResponse
{
    public required string CompanyCode { get; set; }
    public required string ProfileId { get; set; }
    public required string DisplayName { get; set; }
    public required PersonalRecordDto BestTotalClicksDay { get; set; }
    public required PersonalRecordDto BestLeftClicksDay { get; set; }
    public required PersonalRecordDto BestRightClicksDay { get; set; }
    public required PersonalRecordDto BestMouseDistanceDay { get; set; }
}

/// <summary>Achievement progress for one profile.</summary>
public class AchievementDto
{
    public required string Code { get; set; }
    public required string Name { get; set; }
    public required string Description { get; set; }
    public required long CurrentValue { get; set; }
    public required long TargetValue { get; set; }
    /// <summary>
    /// Sent as its own flag rather than derived from CurrentValue and TargetValue here.
    /// </summary>
    public required bool IsEarned { get; set; }
    /// <summary>
    /// Same required-but-nullable rule as PersonalRecordDto.DateUtc.
    /// </summary>
    public required DateTimeOffset? EarnedAtUtc { get; set; }
}

/// <summary>All achievement progress for a profile.</summary>
public class AchievementsResponse
{
    public required string CompanyCode { get; set; }
    public required string ProfileId { get; set; }
    public required string DisplayName { get; set; }
    public required IReadOnlyList<AchievementDto> Achievements { get; set; }
}

/// <summary>Short-lived public leaderboard handoff code.</summary>
public class LeaderboardHandoffCodeResponse
{
    public required string Code { get; set; }
    public required DateTimeOffset ExpiresAtUtc { get; set; }
}

/// <summary>Context created by redeeming a leaderboard handoff code.</summary>
public class LeaderboardSessionContextResponse
{
    public required string CompanyCode { get; set; }
    public required string ProfileId { get; set; }
}

/// <summary>Integration import/export response row for a device profile.</summary>
public class DeviceProfileDto
{
    public required string ProfileId { get; set; }
    public required string Username { get; set; }
    public string? FullName { get; set; }
    public required string Status { get; set; }
    /// <summary>
    /// Same meaning as JoinResponse.PrivacyNoticeAcknowledged.
    /// </summary>
    public required bool PrivacyNoticeAcknowledged { get; set; }
}

/// <summary>Available profiles and the company-level status.</summary>
public class ListDeviceProfilesResponse
{
    public required IReadOnlyList<DeviceProfileDto> Profiles { get; set; }
    /// <summary>
    /// A company-wide status, separate from each profile's own Status.
    /// </summary>
    public required string CompanyStatus { get; set; }
}

using System;
using System.Collections.Generic;

namespace OfficeOlympics.Shared;

/// <summary>
/// Validates participant usernames.
/// </summary>
public static class UsernameValidator
{
    public const int MinLength = 3;
    public const int MaxLength = 30;

    /// <param name="username">The username to validate. Null/empty/whitespace is invalid.</param>
    /// <param name="error">When validation fails, a human-readable summary; null when valid.</param>
    public static bool IsValid(string username, out string? error)
    {
        // Null becomes empty and is reported as required rather than throwing. Length is measured
        // after trimming.
        var trimmed = username?.Trim() ?? string.Empty;

        // Checked before the length rule so empty or whitespace-only input gets its own message
        // instead of the length error.
        if (trimmed.Length == 0)
        {
            error = "Username is required.";
            return false;
        }

        if (trimmed.Length < MinLength || trimmed.Length > MaxLength)
        {
            error = $"Username must be between {MinLength} and {MaxLength} characters.";
            return false;
        }

        // No spaces (or other whitespace characters).
        foreach (var ch in trimmed)
        {
            // Explicit ASCII ranges, so non-ASCII letters and digits are rejected even though
            // char.IsLetterOrDigit would accept them. Trim only removes the ends, so inner
            // whitespace still fails here.
            var allowed = (ch >= 'a' && ch <= 'z')
                || (ch >= 'A' && ch <= 'Z')
                || (ch >= '0' && ch <= '9')
                || ch == '_'
                || ch == '.'
                || ch == '-';
            if (!allowed)
            {
                error = "Username may only contain letters, numbers, underscore, dot, and hyphen (no spaces).";
                return false;
            }
        }

        error = null;
        return true;
    }

    /// <summary>Case-insensitive normalization for username lookups.</summary>
    public static string Normalize(string username) => username.Trim().ToLowerInvariant();
}

/// <summary>Returned to the Windows client after joining a competition.</summary>
public class JoinResponse
{
    public required string CompanyCode { get; set; }
    public required string CompanyName { get; set; }
    /// <summary>
    /// Returned to the client here; RelinkRequest later sends the device token back in its DeviceId
    /// field.
    /// </summary>
    public required string DeviceToken { get; set; }
    public required string ProfileId { get; set; }
    public required string Username { get; set; }
    public string? FullName { get; set; }
    /// <summary>Profile status controlling telemetry acceptance: Pending, PrivacyNotice, Active, or Removed.</summary>
    public required string Status { get; set; }
    /// <summary>True when the current join exchange acknowledged, or previously stored acknowledgement exists for, the privacy notice.</summary>
    public required bool PrivacyNoticeAcknowledged { get; set; }
}

/// <summary>Request body sent by the Windows client to submit activity data.</summary>
public class ActivityReportRequest
{
    public required string CompanyCode { get; set; }
    public required string DeviceId { get; set; }
    public required string ProfileId { get; set; }
    /// <summary>
    /// A display name is sent with every report, not only at join.
    /// </summary>
    public required string DisplayName { get; set; }
    public required DateTimeOffset TimestampUtc { get; set; }
    /// <summary>
    /// Counts are long and distance is double, matching ActivityReportRecord and LeaderboardEntry.
    /// </summary>
    public long LeftClicks { get; set; }
    public long RightClicks { get; set; }
    public double MouseDistancePixels { get; set; }
}

/// <summary>A stored activity report.</summary>
public class ActivityReportRecord
{
    public required long Id { get; set; }
    public required string DeviceId { get; set; }
    public required string DisplayName { get; set; }
    public required DateTimeOffset TimestampUtc { get; set; }
    /// <summary>
    /// Kept apart from the client-supplied TimestampUtc, so the two times can differ.
    /// </summary>
    public required DateTimeOffset ReceivedAtUtc { get; set; }
    public long LeftClicks { get; set; }
    public long RightClicks { get; set; }
    public double MouseDistancePixels { get; set; }
}

/// <summary>Acknowledgement returned after submitting activity data.</summary>
public class ActivityReportResponse
{
    public required bool Accepted { get; set; }
    public required DateTimeOffset ReceivedAtUtc { get; set; }
    public required string Message { get; set; }
}

/// <summary>A single entry in the public leaderboard response.</summary>
public class LeaderboardEntry
{
    public required int Rank { get; set; }
    /// <summary>
    /// Nullable while DeviceId is required, so an entry can exist without a profile.
    /// </summary>
    public string? ProfileId { get; set; }
    public required string DeviceId { get; set; }
    public required string DisplayName { get; set; }
    public long LeftClicks { get; set; }
    public long RightClicks { get; set; }
    /// <summary>
    /// Stored as its own value beside LeftClicks and RightClicks; this type does not compute it
    /// from them.
    /// </summary>
    public long TotalClicks { get; set; }
    public double MouseDistancePixels { get; set; }
}

/// <summary>Returned by the public leaderboard endpoint.</summary>
public class LeaderboardResponse
{
    public required string CompanyCode { get; set; }
    public required string CompanyName { get; set; }
    public required string Period { get; set; }
    public required string Metric { get; set; }
    public required DateTimeOffset GeneratedAtUtc { get; set; }
    public required IReadOnlyList<LeaderboardEntry> Entries { get; set; }
    public LeaderboardEntry? OwnRank { get; set; }
    /// <summary>
    /// Carried separately from Entries, so it need not equal Entries.Count.
    /// </summary>
    public required int TotalParticipantCount { get; set; }
}

/// <summary>Returned by the public daily challenge endpoint.</summary>
public class DailyChallengeResponse
{
    public required string CompanyCode { get; set; }
    public string? ProfileId { get; set; }
    public string? DisplayName { get; set; }
    /// <summary>The company/server local date this challenge applies to, formatted yyyy-MM-dd.</summary>
    public required string LocalDate { get; set; }
    /// <summary>The daily left-click goal.</summary>
    public required long GoalClicks { get; set; }
    public required long PersonalProgressClicks { get; set; }
    /// <summary>
    /// Sent alongside the raw clicks and goal; this type neither computes nor caps it.
    /// </summary>
    public required double PersonalProgressPercentage { get; set; }
    public required bool PersonalCompleted { get; set; }
    public required int EligibleCompletedCount { get; set; }
    public required int EligibleTotalCount { get; set; }
    /// <summary>
    /// Independent of PersonalCompleted; a completed challenge does not by itself mean the toast
    /// should show.
    /// </summary>
    public required bool ShouldShowCompletionToast { get; set; }
}

/// <summary>
/// Request body to relink an existing device token to a new company code.
/// </summary>
public class RelinkRequest
{
    /// <summary>The current device token (plaintext, as stored on the device).</summary>
    public required string DeviceId { get; set; }
    /// <summary>The join code for the target company.</summary>
    public required string Code { get; set; }
    /// <summary>
    /// Optional expected company code the new join code should belong to.
    /// </summary>
    public string? ExpectedCompanyCode { get; set; }
}

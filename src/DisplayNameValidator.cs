using System.Linq;

namespace OfficeOlympics.Shared;

/// <summary>
/// Validates display names for the competition leaderboard.
/// A name must be 2–50 characters, may only contain letters, spaces, hyphens
/// and apostrophes, and must contain at least one letter.
/// </summary>
public static class DisplayNameValidator
{
    public const int MinLength = 2;
    public const int MaxLength = 50;

    /// <param name="displayName">The display name to validate. Null/empty/whitespace is invalid.</param>
    /// <param name="error">When validation fails, a human-readable summary; null when valid.</param>
    public static bool IsValid(string displayName, out string? error)
    {
        // Null becomes empty and fails the length check instead of throwing. Length is measured
        // after trimming, so surrounding whitespace never counts.
        var trimmed = displayName?.Trim() ?? string.Empty;

        if (trimmed.Length < MinLength || trimmed.Length > MaxLength)
        {
            error = $"Must be between {MinLength} and {MaxLength} characters.";
            return false;
        }

        foreach (var ch in trimmed)
        {
            // char.IsLetter accepts letters from any script, not only ASCII.
            var allowed = char.IsLetter(ch) || ch == ' ' || ch == '-' || ch == '\'';
            if (!allowed)
            {
                error = "Contains a character that is not allowed.";
                return false;
            }
        }

        // Needed because a name of only hyphens or apostrophes, such as "--", passes both earlier
        // checks.
        if (!trimmed.Any(char.IsLetter))
        {
            error = "Must contain at least one letter.";
            return false;
        }

        error = null;
        return true;
    }
}

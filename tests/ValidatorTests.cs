/*
 * Tests each validator rule through the message it returns, checks for a null error on success,
 * and checks that Normalize trims and lowercases usernames for lookups.
 */
using OfficeOlympics.Shared;
using Xunit;

namespace OfficeOlympics.Shared.Tests;

public class DisplayNameValidatorTests
{
    [Fact]
    public void AcceptsLettersSpacesHyphensAndApostrophes()
    {
        Assert.True(DisplayNameValidator.IsValid("  Mary-Jane O'Neil ", out var error));
        Assert.Null(error);
    }

    /// <summary>
    /// Spaces are trimmed before the length check, so '  A  ' counts as 1 character; the long case
    /// is 51 characters; 'R2-D2' fails on its digit; '- '' passes length and characters but has no
    /// letter.
    /// </summary>
    [Theory]
    [InlineData("  A  ", "Must be between 2 and 50 characters.")]
    [InlineData(null, "Must be between 2 and 50 characters.")]
    [InlineData("Abcdefghijklmnopqrstuvwxyz abcdefghijklmnopqrstuvwx", "Must be between 2 and 50 characters.")]
    [InlineData("R2-D2", "Contains a character that is not allowed.")]
    [InlineData("- '", "Must contain at least one letter.")]
    public void RejectsWithItsOwnMessage(string? displayName, string expected)
    {
        // The null-forgiving operator lets the null case reach the length rule.
        Assert.False(DisplayNameValidator.IsValid(displayName!, out var error));
        Assert.Equal(expected, error);
    }
}

public class UsernameValidatorTests
{
    [Fact]
    public void AcceptsAsciiLettersDigitsUnderscoreDotAndHyphen()
    {
        Assert.True(UsernameValidator.IsValid("jane.doe_1-x", out var error));
        Assert.Null(error);
    }

    /// <summary>
    /// A whitespace-only name gives the required message, ' jd ' trims to 2 characters, the long
    /// case is 31 characters, and 'josé' fails because é is outside ASCII.
    /// </summary>
    [Theory]
    [InlineData("   ", "Username is required.")]
    [InlineData(" jd ", "Username must be between 3 and 30 characters.")]
    [InlineData("abcdefghijklmnopqrstuvwxyz01234", "Username must be between 3 and 30 characters.")]
    [InlineData("jane doe", "Username may only contain letters, numbers, underscore, dot, and hyphen (no spaces).")]
    [InlineData("josé", "Username may only contain letters, numbers, underscore, dot, and hyphen (no spaces).")]
    public void RejectsWithItsOwnMessage(string username, string expected)
    {
        Assert.False(UsernameValidator.IsValid(username, out var error));
        Assert.Equal(expected, error);
    }

    [Fact]
    public void NormalizeTrimsAndLowercasesForLookups()
    {
        Assert.Equal("jane.doe", UsernameValidator.Normalize("  Jane.Doe "));
    }
}

/*
 * Validates a username and display name, prints each verdict and the lookup key, and prints a new
 * pending profile as JSON only when both pass; exit code 1 means missing or invalid arguments.
 */
using System;
using System.Text.Json;
using OfficeOlympics.Shared;

if (args.Length < 2)
{
    Console.WriteLine("usage: dotnet run --project example -- <username> <display name>");
    return 1;
}

var usernameValid = UsernameValidator.IsValid(args[0], out var usernameError);
// Both checks run before the exit test, so a failure in one still reports the result of the other.
var displayNameValid = DisplayNameValidator.IsValid(args[1], out var displayNameError);
Console.WriteLine($"username: {(usernameValid ? "valid" : usernameError)}");
Console.WriteLine($"display name: {(displayNameValid ? "valid" : displayNameError)}");
Console.WriteLine($"lookup key: {UsernameValidator.Normalize(args[0])}");
if (!usernameValid || !displayNameValid)
{
    return 1;
}

var profile = new DeviceProfileDto
{
    ProfileId = Guid.NewGuid().ToString(),
    Username = args[0].Trim(),
    FullName = args[1],
    Status = "Pending",
    PrivacyNoticeAcknowledged = false,
};
Console.WriteLine(JsonSerializer.Serialize(profile, JsonSerializerOptions.Web));
return 0;

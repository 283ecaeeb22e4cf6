/*
 * Checks that shared contract types read camelCase JSON under the web serializer defaults, and
 * that a join response missing a required member is rejected rather than read with a default.
 */
using System.Text.Json;
using OfficeOlympics.Shared;
using Xunit;

namespace OfficeOlympics.Shared.Tests;

public class ContractJsonTests
{
    [Fact]
    public void LeaderboardResponseReadsAsAServerSendsIt()
    {
        // The property names are camelCase, so this test also shows the web options mapping them
        // onto the contract's members.
        const string body = """
            {"companyCode":"ACME","companyName":"Acme Ltd","period":"day","metric":"totalClicks",
             "generatedAtUtc":"2026-12-13T09:30:00+00:00","totalParticipantCount":2,
             "entries":[{"rank":1,"deviceId":"d1","displayName":"Mary","leftClicks":7,"rightClicks":3,"totalClicks":10,"mouseDistancePixels":12.5}],
             "ownRank":{"rank":2,"profileId":"p2","deviceId":"d2","displayName":"Joe","totalClicks":4}}
            """;

        var response = JsonSerializer.Deserialize<LeaderboardResponse>(body, JsonSerializerOptions.Web)!;

        Assert.Equal("Acme Ltd", response.CompanyName);
        Assert.Equal(2, response.TotalParticipantCount);
        var entry = Assert.Single(response.Entries);
        Assert.Equal(("Mary", 10L, 12.5), (entry.DisplayName, entry.TotalClicks, entry.MouseDistancePixels));
        Assert.Equal(("p2", 2), (response.OwnRank!.ProfileId, response.OwnRank.Rank));
    }

    [Fact]
    public void JoinResponseWithoutARequiredMemberIsRefused()
    {
        // The body leaves out deviceToken but keeps the other members, so the thrown error is
        // expected to name that property.
        const string body = """
            {"companyCode":"ACME","companyName":"Acme Ltd","profileId":"p1","username":"jane",
             "status":"Pending","privacyNoticeAcknowledged":false}
            """;

        // System.Text.Json throws JsonException when a required property is missing, and its
        // message carries the JSON name.
        var ex = Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<JoinResponse>(body, JsonSerializerOptions.Web));
        Assert.Contains("deviceToken", ex.Message);
    }
}

/*
 * Runs the host in memory and checks, through HTTP, that client updates take effect and that
 * records are filtered and exported to Excel.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.MeterReader;

public class MeterReaderApiTests
{
    private readonly HttpClient _client = new WebApplicationFactory<Program>().CreateClient();

    private async Task<JsonNode> SendAsync(string method, string url, object body = null)
    {
        var request = new HttpRequestMessage(new HttpMethod(method), "/api/ics/meter-reader/" + url) { Content = JsonContent.Create(body) };
        // EnsureSuccessStatusCode turns any non-success reply into an exception, which fails the
        // test.
        return await (await _client.SendAsync(request)).EnsureSuccessStatusCode().Content.ReadFromJsonAsync<JsonNode>();
    }

    [Fact]
    public async Task Client_is_updated()
    {
        var id = (await SendAsync("POST", "clients/client", new { Name = "North" }))["id"];
        await SendAsync("PUT", $"clients/client/{id}", new { Name = "South" });

        Assert.Equal("South", (string)(await SendAsync("GET", $"clients/client/{id}"))["name"]);
        Assert.Contains("South", (await SendAsync("GET", "clients/client/all")).ToJsonString());
    }

    [Fact]
    public async Task Records_are_filtered_and_exported_past_one_page()
    {
        var clientId = (await SendAsync("POST", "clients/client", new { Name = "Mill" }))["id"];
        for (var day = 0; day < 102; day++)
        {
            // day / 101 + 1 is 1 for days 0 to 100 and 2 for day 101, so 101 records share the
            // first day and one falls on the next.
            await SendAsync("POST", "records/super-record", new { ClientId = clientId, RecordTime = new DateTime(2026, 3, day / 101 + 1) });
        }

        Assert.Equal(1, (int)(await SendAsync("GET", "records/record?StartTime=2026-03-02"))["totalCount"]);
        var bytes = await _client.GetByteArrayAsync("/api/ics/meter-reader/records/record/export-excel?EndTime=2026-03-02");
        var sheet = new XLWorkbook(new MemoryStream(bytes)).Worksheet(1);
        // A title row, a header row and the 101 records before the exclusive EndTime give 103
        // rows, more than the default page of 10.
        Assert.Equal(103, sheet.LastRowUsed().RowNumber());
        Assert.Equal("Mill", sheet.Cell(103, 2).GetString());
    }
}

/*
 * Checks small shared helpers one at a time: the HTML table generator, bearer-token claim reading,
 * the log-line formatter and its level filter, and the timing wrapper. It also covers the
 * identity-based list extensions, result chaining and report template paths. Recorder implements
 * ILogger and keeps each written entry's level and formatted text so the tests can assert on them.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.WebAPI.ReservationModule.Shared.Models.Reservation;
using Microsoft.Extensions.Logging;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class HelperTests
{
    [Fact]
    public void Html_table_has_the_titled_columns_in_their_order()
    {
        var rows = new[] { new ReservationTableTemplate { RoomNumber = "101", Category = "DZ", Adults = 2, Stay = "1.-3.5.", Package = "Logis", PricePerDay = "90,00 €" } };

        // The tdStyle entry is applied to header and data cells alike. The Kinder column, never
        // set in the row, renders its default of 0.
        var html = HtmlGenerator.GenerateHtmlTable(rows, new Dictionary<string, string> { ["tdStyle"] = "padding:2px" });

        Assert.Equal("<table><tr><th style=\"padding:2px\" >Zimmernummer</th><th style=\"padding:2px\" >Kategorie</th>"
            + "<th style=\"padding:2px\" >Erwachsene</th><th style=\"padding:2px\" >Kinder</th><th style=\"padding:2px\" >Aufenthalt</th>"
            + "<th style=\"padding:2px\" >Paket</th><th style=\"padding:2px\" >Tagespreis</th></tr><tr><td style=\"padding:2px\" >101</td>"
            + "<td style=\"padding:2px\" >DZ</td><td style=\"padding:2px\" >2</td><td style=\"padding:2px\" >0</td><td style=\"padding:2px\" >1.-3.5.</td>"
            + "<td style=\"padding:2px\" >Logis</td><td style=\"padding:2px\" >90,00 €</td></tr></table>", html);
    }

    [Fact]
    public void Bearer_token_claims_are_read()
    {
        var oid = Guid.NewGuid();
        // An unsigned token carrying only an oid claim and a name claim.
        var jwt = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[] { new Claim("oid", oid.ToString()), new Claim("name", "Anna") }));

        // Passed with the "Bearer " prefix; the last assertion passes a raw token without it.
        var token = TokenHelper.GetJWTToken("Bearer " + jwt);

        Assert.Equal(oid, token.GetAzureAdObjectIdClaimValue());
        Assert.Equal("Anna", token.GetDisplayNameClaimValue());
        // A token without an oid claim yields Guid.Empty instead of throwing.
        Assert.Equal(Guid.Empty, TokenHelper.GetJWTToken(new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken())).GetAzureAdObjectIdClaimValue());
    }

    private sealed class Recorder : ILogger<HelperTests>
    {
        public readonly List<(LogLevel Level, string Text)> Lines = new();
        /// <summary>
        /// There is no scope support, and IsEnabled returns true so that every level reaches Log.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state) => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            => Lines.Add((logLevel, formatter(state, exception)));
    }

    [Theory]
    [InlineData(1, 1, false, LogLevel.Information)]
    [InlineData(2, 1, true, LogLevel.Error)]
    [InlineData(1, 2, false, null)]
    [InlineData(0, null, false, null)]
    public void Log_line_goes_to_the_logger_unless_filtered_by_level(int logLevel, int? displayLevel, bool isError, LogLevel? expected)
    {
        var logger = new Recorder();

        // Across these rows, a line is written only when logLevel is at least displayLevel, and a
        // null displayLevel writes nothing. isError turns the Information level into Error.
        var line = Logging.Log(12, logLevel, "check", displayLevel, logger, toConsole: false, isError: isError, caller: "Book", filePath: @"C:\src\Unit.cs", lineno: 7);

        Assert.Equal(expected, logger.Lines.Select(l => (LogLevel?)l.Level).SingleOrDefault());
        // When the line is filtered the return value is empty. Otherwise it holds the line number,
        // the file name without its folder, the caller, the message and the value 12.
        Assert.Equal(expected == null ? "" : " [7:Unit.cs|Book():Int32] <check> 12", line);
    }

    [Fact]
    public async Task TimeWatch_logs_the_callers_name_and_hands_back_the_result()
    {
        var logger = new Recorder();

        // No name is passed, so the name in the log must come from the calling method.
        var result = await TimeWatch.TrackFunctionAsync(() => Task.FromResult(42), logger);

        Assert.Equal(42, result);
        // Single also requires that exactly one entry was logged.
        Assert.StartsWith(nameof(TimeWatch_logs_the_callers_name_and_hands_back_the_result) + " timewatch: ", Assert.Single(logger.Lines).Text);
    }

    [Fact]
    public void Collections_update_and_replace_by_identity()
    {
        var id = Guid.NewGuid();
        var devices = new List<DeviceDTO> { new() { Id = id, Name = "old" } };
        var stored = devices[0];

        // Returns false because the Id already exists. The stored instance is updated in place,
        // not replaced, as the Same check shows.
        Assert.False(devices.AddOrUpdate(new DeviceDTO { Id = id, Name = "new" }));
        Assert.Same(stored, devices.Single());
        Assert.Equal("new", stored.Name);
        Assert.True(devices.AddIfNotExists(new DeviceDTO { Id = Guid.NewGuid() }));
        devices.ReplaceById(id, new DeviceDTO { Id = id, Name = "replaced" });
        // An unknown Id leaves the list unchanged, and the ignored item is not appended.
        devices.ReplaceById(Guid.NewGuid(), new DeviceDTO { Name = "ignored" });
        // The replaced device keeps its place, followed by the added device with its unset name.
        Assert.Equal(new[] { "replaced", null }, devices.Select(d => d.Name));
        Assert.True(devices.RemoveById(id));
        Assert.Single(devices);
    }

    [Fact]
    public void A_run_chained_on_a_successful_result_without_a_value_fails()
    {
        // previous.Value.Length would throw on the null value. The test passes only if the chain
        // ends faulty without that exception escaping.
        var chained = DORLELIOResult.Success<string>(null).Run(previous => DORLELIOResult.Success(previous.Value.Length));

        Assert.True(chained.IsFaulty);
    }

    [Fact]
    public void Every_report_type_has_a_template_path()
    {
        // Iterates over every enum value, so a ReportType whose path does not end in .trdp fails.
        Assert.All(Enum.GetValues<ReportType>(), reportType => Assert.EndsWith(".trdp", reportType.GetBlobStoragePath()));
    }
}

/*
 * Checks the calendar module's WebDAV pieces against the shared back office fixture, whose
 * LastRequest records the most recent request the dispatcher sent relative to its HttpClient base
 * address. Other tests pin the 2xx success range of property statuses and the argument checks of
 * lock owners, properties and dispatcher headers.
 */
using System.Net.Http.Headers;
using System.Xml.Linq;
using DORLELIO.Shared.CalendarModule.Core;
using DORLELIO.Shared.CalendarModule.Request;
using DORLELIO.Tests.Support;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class CalendarTests : IClassFixture<BackOfficeFixture>
{
    private readonly BackOfficeFixture server;

    public CalendarTests(BackOfficeFixture server) => this.server = server;

    [Fact]
    public async Task Dispatcher_sends_headers_and_body_relative_to_its_base_address()
    {
        var dispatcher = new WebDavDispatcher(new HttpClient { BaseAddress = server.BaseAddress });
        var put = new RequestParameters
        {
            Headers = new[] { new KeyValuePair<string, string>("Depth", "1") },
            Content = new StringContent("{\"summary\":\"Room 12\"}"),
            ContentType = new MediaTypeHeaderValue("application/json"),
        };

        // Both the custom Depth header and the ContentType property must reach the server.
        using var stored = await dispatcher.Send(new Uri("calendars/room12", UriKind.Relative), HttpMethod.Put, put, CancellationToken.None);
        Assert.Equal("1", server.LastRequest.Headers["Depth"]);
        Assert.Equal("application/json", server.LastRequest.Headers["Content-Type"]);

        // A null URI targets the base address itself, which the fixture sees as path "/".
        using var read = await dispatcher.Send(null, HttpMethod.Get, new RequestParameters(), CancellationToken.None);
        Assert.Equal("/", server.LastRequest.Path);
        // Reads back the body stored by the PUT above, so the three sends must stay in this order.
        using var again = await dispatcher.Send(new Uri("calendars/room12", UriKind.Relative), HttpMethod.Get, new RequestParameters(), CancellationToken.None);
        Assert.Equal("{\"summary\":\"Room 12\"}", await again.Content.ReadAsStringAsync());
    }

    [Theory]
    [InlineData(200, true)]
    [InlineData(299, true)]
    [InlineData(199, false)]
    [InlineData(424, false)]
    public void Property_status_is_successful_only_for_2xx(int status, bool successful)
    {
        // 199 and 424 sit just outside the 200–299 range, one on each side.
        Assert.Equal(successful, new WebDavPropertyStatus(XName.Get("getetag", "DAV:"), status).IsSuccessful);
    }

    [Fact]
    public void Lock_owners_and_properties_refuse_invalid_input()
    {
        Assert.Throws<ArgumentException>(() => new UriLockOwner("owners/anna"));
        Assert.Throws<ArgumentNullException>(() => new PrincipalLockOwner(null));
        Assert.Throws<ArgumentException>(() => new WebDavProperty(null, "x"));
        // Content-Type given as a plain header is refused; GetResult rethrows the exception
        // itself, not wrapped, so Assert.Throws sees it.
        Assert.Throws<InvalidOperationException>(() => new WebDavDispatcher(new HttpClient { BaseAddress = server.BaseAddress }).Send(null, HttpMethod.Get,
            new RequestParameters { Headers = new[] { new KeyValuePair<string, string>("Content-Type", "text/xml") } }, CancellationToken.None).GetAwaiter().GetResult());
    }
}

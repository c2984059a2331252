/*
 * Tests the identity client end to end through its service registration, with a Handler in place
 * of the HTTP transport so no request leaves the process. Each test builds a client with Client,
 * drives one or more lookups, and then checks what the Handler recorded, the people read from the
 * body it returned, the exception thrown or the Activities stopped. The field checks rely on
 * FieldNames, so the JSON bodies and the factory call are built from the model's own property
 * names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Core.Pipeline;
using Garrolix.Identity;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Elsaria.Identity.Client.Tests
{
    public class UwIdentityApiClientTests
    {
        /// <summary>
        /// No server listens here; the Handler answers every request, and this address only forms
        /// the expected request URI.
        /// </summary>
        private const string Endpoint = "http://127.0.0.1:5080";

        /// <summary> Records the request and answers with the status and body a test gives. </summary>
        private sealed class Handler : HttpMessageHandler
        {
            /// <summary>
            /// Stays null until a request is sent, which lets a test prove that nothing was sent.
            /// </summary>
            public HttpRequestMessage Request;
            public HttpStatusCode Status = HttpStatusCode.OK;
            /// <summary>
            /// By default the Handler answers 200 with an empty array.
            /// </summary>
            public string Body = "[]";

            /// <summary>
            /// Overridden as well as SendAsync because the client's synchronous methods send
            /// through the pipeline synchronously.
            /// </summary>
            protected override HttpResponseMessage Send(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Request = request;
                return new HttpResponseMessage(Status) { Content = new StringContent(Body) };
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
                => Task.FromResult(Send(request, cancellationToken));
        }

        /// <summary>
        /// Uses the same registration as the example program, but with options whose transport is
        /// the Handler.
        /// </summary>
        private static UwIdentityApiClient Client(Handler handler)
        {
            var options = new UwIdentityApiClientOptions { Transport = new HttpClientTransport(handler) };
            return new ServiceCollection()
                .AddUwIdentityClient(options, c => c.Endpoint = new Uri(Endpoint))
                .BuildServiceProvider()
                .GetRequiredService<IUwIdentityClient>()
                .GetUwIdentityApiClient();
        }

        /// <summary>
        /// Lowercases only the first character, e.g. "EmplId" becomes "emplId" and "Netid" becomes
        /// "netid", the names the deserializer reads.
        /// </summary>
        private static string Camel(string name) => char.ToLowerInvariant(name[0]) + name.Substring(1);

        private static readonly string[] FieldNames = typeof(ADProvisioningPerson).GetProperties().Select(p => Camel(p.Name)).ToArray();

        /// <summary> Each property must hold its own JSON and factory name, e.g. EmplId holds "emplId". </summary>
        private static void AssertEachFieldHoldsItsName(ADProvisioningPerson person)
        {
            // Fails when a property is added or removed, so the bodies and the factory check stay
            // in step with the model.
            Assert.Equal(22, FieldNames.Length);
            foreach (var property in typeof(ADProvisioningPerson).GetProperties())
            {
                // A value put in the wrong property, such as two swapped arguments, fails here
                // because each property must hold its own name.
                Assert.Equal(Camel(property.Name), property.GetValue(person));
            }
        }

        [Fact]
        public void Registration_with_fresh_options_resolves_the_client()
        {
            // The overload without options, so the client must build its own.
            var provider = new ServiceCollection().AddUwIdentityClient(c => c.Endpoint = new Uri(Endpoint)).BuildServiceProvider();

            Assert.NotNull(provider.GetRequiredService<IUwIdentityClient>().GetUwIdentityApiClient());
        }

        public static IEnumerable<object[]> Lookups()
        {
            // Synchronous calls are wrapped in Task.FromResult so that one theory covers both
            // forms.
            static object[] Row(string pathAndQuery, Func<UwIdentityApiClient, Task<Response<IReadOnlyList<ADProvisioningPerson>>>> call)
                => new object[] { pathAndQuery, call };
            // The '@' goes out escaped as %40, and api-version comes after the other query values.
            yield return Row("/search/email?q=ada%40example.edu&api-version=1.1", c => Task.FromResult(c.SearchByEmail("ada@example.edu", "1.1")));
            yield return Row("/search/email?q=ada%40example.edu", c => c.SearchByEmailAsync("ada@example.edu"));
            yield return Row("/search/name?f=Ada&l=Lovelace&api-version=1.1", c => Task.FromResult(c.SearchByName("Ada", "Lovelace", "1.1")));
            // A null first name is left out of the query entirely.
            yield return Row("/search/name?l=Lovelace", c => c.SearchByNameAsync(l: "Lovelace"));
            // The id is escaped, '/' as %2F and the space as %20, so it stays a single path
            // segment.
            yield return Row("/netid/a%2Fb%20c?api-version=1.1", c => Task.FromResult(c.GetByNetID("a/b c", "1.1")));
            yield return Row("/netid/alovelace", c => c.GetByNetIDAsync("alovelace"));
            yield return Row("/pvi/UW123", c => Task.FromResult(c.GetByPVI("UW123")));
            yield return Row("/pvi/UW123?api-version=1.1", c => c.GetByPVIAsync("UW123", "1.1"));
            yield return Row("/emplid/0042", c => Task.FromResult(c.GetByEmplID("0042")));
            yield return Row("/emplid/0042?api-version=1.1", c => c.GetByEmplIDAsync("0042", "1.1"));
        }

        [Theory]
        [MemberData(nameof(Lookups))]
        public async Task Each_lookup_sends_its_GET_and_reads_the_people(string pathAndQuery, Func<UwIdentityApiClient, Task<Response<IReadOnlyList<ADProvisioningPerson>>>> call)
        {
            // The second object has only a null netid; every property of it must read as null,
            // whether the property is absent or null.
            var handler = new Handler { Body = "[{" + string.Join(",", FieldNames.Select(n => $"\"{n}\":\"{n}\"")) + "}, {\"netid\":null}]" };

            var people = (await call(Client(handler))).Value;

            Assert.Equal(HttpMethod.Get, handler.Request.Method);
            // OriginalString keeps the escaping exactly as it was sent.
            Assert.Equal(Endpoint + pathAndQuery, handler.Request.RequestUri.OriginalString);
            Assert.Equal("application/json", handler.Request.Headers.Accept.Single().MediaType);
            Assert.Equal(2, people.Count);
            AssertEachFieldHoldsItsName(people[0]);
            Assert.All(typeof(ADProvisioningPerson).GetProperties(), p => Assert.Null(p.GetValue(people[1])));
        }

        [Fact]
        public async Task Not_found_throws_with_status_404()
        {
            // The body "{}" is not an array, but the status is checked before any parsing.
            var client = Client(new Handler { Status = HttpStatusCode.NotFound, Body = "{}" });

            Assert.Equal(404, Assert.Throws<RequestFailedException>(() => client.GetByPVI("UW123")).Status);
            Assert.Equal(404, (await Assert.ThrowsAsync<RequestFailedException>(() => client.SearchByNameAsync("Ada", "Nobody"))).Status);
        }

        [Fact]
        public async Task A_null_id_throws_before_any_request()
        {
            var handler = new Handler();
            var client = Client(handler);

            // Each null id throws before a message is created, so the Handler never records a
            // request.
            Assert.Throws<ArgumentNullException>("netid", () => client.GetByNetID(null));
            await Assert.ThrowsAsync<ArgumentNullException>("pvi", () => client.GetByPVIAsync(null));
            Assert.Throws<ArgumentNullException>("emplid", () => client.GetByEmplID(null));
            Assert.Null(handler.Request);
        }

        [Fact]
        public async Task Each_call_runs_in_its_scope_marked_failed_when_it_throws()
        {
            var stopped = new List<Activity>();
            // Sampling AllData makes the source create Activities, and each one is recorded when
            // its scope is disposed.
            using var listener = new ActivityListener
            {
                ShouldListenTo = source => source.Name == "Elsaria.Identity.Client",
                Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
                ActivityStopped = stopped.Add,
            };
            ActivitySource.AddActivityListener(listener);
            var handler = new Handler();
            var client = Client(handler);

            await client.SearchByEmailAsync("ada@example.edu");
            // The same handler then answers 400, so the second call fails.
            handler.Status = HttpStatusCode.BadRequest;
            Assert.Throws<RequestFailedException>(() => client.GetByEmplID("0042"));

            // The async search is traced under the method name without its Async suffix.
            Assert.Equal(new[] { "UwIdentityApiClient.SearchByEmail", "UwIdentityApiClient.GetByEmplID" }, stopped.Select(a => a.OperationName));
            Assert.Equal(new[] { ActivityStatusCode.Unset, ActivityStatusCode.Error }, stopped.Select(a => a.Status));
        }

        [Fact]
        public void Model_factory_puts_each_field_in_its_place()
        {
            var factory = typeof(UwIdentityApiModelFactory).GetMethod(nameof(UwIdentityApiModelFactory.ADProvisioningPerson));

            // Each factory parameter receives its own name as its value, e.g. emplId gets
            // "emplId".
            AssertEachFieldHoldsItsName((ADProvisioningPerson)factory.Invoke(null, factory.GetParameters().Select(p => (object)p.Name).ToArray()));
        }

        [Fact]
        public void Options_map_V1_1_to_its_wire_string_and_refuse_an_unknown_version()
        {
            Assert.Equal("1.1", new UwIdentityApiClientOptions().Version);
            // Casting 2 gives a version the constructor does not know.
            Assert.Throws<NotSupportedException>(() => new UwIdentityApiClientOptions((UwIdentityApiClientOptions.ServiceVersion)2));
        }
    }
}

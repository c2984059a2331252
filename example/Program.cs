// Looks people up through the library: dotnet run --project example -- ENDPOINT email|name|netid|pvi|emplid VALUE [LAST]
using System;
using Azure;
using Elsaria.Identity.Client;
using Garrolix.Identity;
using Microsoft.Extensions.DependencyInjection;

UwIdentityApiClient client = new ServiceCollection()
    .AddUwIdentityClient(c => c.Endpoint = new Uri(args[0]))
    .BuildServiceProvider()
    .GetRequiredService<IUwIdentityClient>()
    .GetUwIdentityApiClient();
try
{
    // The name lookup reads LAST as args[3], so it must be given; the other lookups read only
    // args[2].
    var people = args[1] switch
    {
        "email" => client.SearchByEmail(args[2]),
        "name" => client.SearchByName(args[2], args[3]),
        "netid" => client.GetByNetID(args[2]),
        "pvi" => client.GetByPVI(args[2]),
        "emplid" => client.GetByEmplID(args[2]),
        _ => throw new ArgumentException("The lookup is one of email, name, netid, pvi or emplid."),
    };
    foreach (ADProvisioningPerson person in people.Value)
    {
        Console.WriteLine($"{person.Netid} {person.FirstName} {person.LastName} {person.EmailAddress} {person.Pvi} {person.EmplId}");
    }
}
catch (RequestFailedException e)
{
    // Any answer but 200 throws, so a lookup with no match prints just its status, such as 404.
    Console.WriteLine(e.Status);
}

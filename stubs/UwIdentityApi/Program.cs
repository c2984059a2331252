// Stand-in for the UW identity web API, which can't be had here: it answers the library's five
// GETs from a JSON file of people, the path from the first argument, else people.json beside it.
// It listens where --urls says; api-version is accepted and not checked.
using System.Text.Json;

var fileGiven = args.Length > 0 && !args[0].StartsWith("--");
var file = fileGiven ? args[0] : Path.Combine(AppContext.BaseDirectory, "people.json");
var people = JsonSerializer.Deserialize<List<Dictionary<string, string?>>>(File.ReadAllText(file))!;

// The file's path is not a setting, so only the arguments after it go to the host.
var app = WebApplication.Create(fileGiven ? args[1..] : args);

bool Same(Dictionary<string, string?> person, string field, string? value) =>
    string.Equals(person.GetValueOrDefault(field), value, StringComparison.OrdinalIgnoreCase);

// 200 with the JSON array of matches, or 404 when nothing matches.
IResult Answer(IEnumerable<Dictionary<string, string?>> matches) =>
    matches.ToList() is { Count: > 0 } list ? Results.Json(list) : Results.NotFound();

app.MapGet("/search/email", (string? q) => Answer(people.Where(p => Same(p, "emailAddress", q))));
app.MapGet("/search/name", (string? f, string? l) =>
    Answer(people.Where(p => (f == null || Same(p, "firstName", f)) && (l == null || Same(p, "lastName", l))).Take(20)));
foreach (var (route, field) in new[] { ("netid", "netid"), ("pvi", "pvi"), ("emplid", "emplId") })
{
    app.MapGet($"/{route}/{{id}}", (string id) => Answer(people.Where(p => p.GetValueOrDefault(field) == id)));
}

app.Run();

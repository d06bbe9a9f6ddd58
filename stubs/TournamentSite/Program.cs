// Stands in for the tournament web site that the score collector connects to and posts results
// to. It serves the teams, phases, players and tournaments of data.json beside it, and keeps the
// posted games and stats in memory.
using System.Text.Json;
using System.Text.Json.Nodes;

JsonNode data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
List<Game> games = new List<Game>();
List<JsonNode> stats = new List<JsonNode>();

WebApplication app = WebApplication.CreateBuilder(args).Build();

foreach (string list in new[] { "teams", "phases", "players", "tournaments" })
{
    app.MapGet("/json/" + list, () => Results.Content(data[list].ToJsonString(), "application/json"));
}

// Replies with the new game's id alone, or with an error message that the program shows.
app.MapPost("/tournaments/editgame/client", async (HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    JsonNode player1 = Find("players", form["player1"]);
    JsonNode player2 = Find("players", form["player2"]);
    JsonNode tournament = Find("tournaments", form["tournament"]);
    int goals1, goals2;
    if (player1 == null || player2 == null)
    {
        return Results.Text("Unknown player.");
    }
    if (player1 == player2)
    {
        return Results.Text("A player cannot play against himself.");
    }
    if (Find("phases", form["phase"]) == null)
    {
        return Results.Text("Unknown phase.");
    }
    if (tournament == null || (int)tournament["open"] != 1)
    {
        return Results.Text("The tournament is not open.");
    }
    if (!int.TryParse(form["goals1"], out goals1) || !int.TryParse(form["goals2"], out goals2))
    {
        return Results.Text("Goals must be numbers.");
    }
    lock (games)
    {
        Game game = new Game(games.Count + 1, (string)player1["name"], (string)player2["name"], goals1, goals2, form["overtime"] == "on");
        games.Add(game);
        return Results.Text(game.Id.ToString());
    }
});

// Stores both teams' stats of a game posted before and replies with that game's result.
app.MapPost("/json/postplayerstats", async (HttpRequest request) =>
{
    IFormCollection form = await request.ReadFormAsync();
    JsonNode stats1, stats2;
    try
    {
        stats1 = JsonNode.Parse(form["stats1"].ToString());
        stats2 = JsonNode.Parse(form["stats2"].ToString());
    }
    catch (JsonException)
    {
        return Results.Text("Stats are not valid JSON.");
    }
    lock (games)
    {
        Game game = games.Find(g => g.Id == (int?)stats1?["game"]);
        if (game == null || game.Id != (int?)stats2?["game"])
        {
            return Results.Text("Unknown game.");
        }
        stats.Add(stats1);
        stats.Add(stats2);
        return Results.Text(game.Player1 + " - " + game.Player2 + " " + game.Goals1 + "-" + game.Goals2 + (game.Overtime ? " OT" : ""));
    }
});

app.Run();

JsonNode Find(string list, string id)
{
    return data[list].AsArray().FirstOrDefault(item => item["id"].ToString() == id);
}

record Game(int Id, string Player1, string Player2, int Goals1, int Goals2, bool Overtime);

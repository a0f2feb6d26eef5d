// Stand-in of the AmbuWeb portal (API on :44389) and its identity server (:44300): the calls the app makes, on data.json.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using iTextSharp.text;
using iTextSharp.text.pdf;

const int ApiPort = 44389;
const int IdentityPort = 44300;

var builder = WebApplication.CreateBuilder(args);
builder.WebHost.UseUrls($"https://localhost:{ApiPort}", $"https://localhost:{IdentityPort}");
var app = builder.Build();

// The data file is read on every request, so edits (e.g. deactivating a device) take effect at once.
var dataPath = Environment.GetEnvironmentVariable("JALBEVIO_SERVER_DATA") ?? Path.Combine(app.Environment.ContentRootPath, "data.json");
var jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);
Data LoadData() => JsonSerializer.Deserialize<Data>(File.ReadAllText(dataPath), jsonOptions);

// Issued access tokens (opaque) with their user and expiry, kept in memory.
var tokens = new ConcurrentDictionary<string, (int UserId, DateTime Expires)>();

User BearerUser(HttpRequest request)
{
    var header = request.Headers.Authorization.ToString();
    if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)
        || !tokens.TryGetValue(header.Substring(7).Trim(), out var issued) || issued.Expires < DateTime.UtcNow)
    {
        return null;
    }
    return LoadData().Users.FirstOrDefault(u => u.Id == issued.UserId);
}

// ---- identity server
string Authority(HttpRequest request) => $"{request.Scheme}://{request.Host}";

app.MapGet("/.well-known/openid-configuration", (HttpRequest request) =>
{
    var authority = Authority(request);
    return Results.Json(new Dictionary<string, object>
    {
        ["issuer"] = authority,
        ["jwks_uri"] = $"{authority}/.well-known/openid-configuration/jwks",
        ["token_endpoint"] = $"{authority}/connect/token",
        ["grant_types_supported"] = new[] { "password" },
        ["token_endpoint_auth_methods_supported"] = new[] { "client_secret_post", "client_secret_basic" }
    });
}).RequireHost($"*:{IdentityPort}");

// Tokens are opaque, so there are no signing keys to publish.
app.MapGet("/.well-known/openid-configuration/jwks", () => Results.Json(new { keys = Array.Empty<object>() }))
    .RequireHost($"*:{IdentityPort}");

app.MapPost("/connect/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var data = LoadData();

    // The client id comes as a form value or in a Basic authorization header.
    string clientId = form["client_id"];
    var header = request.Headers.Authorization.ToString();
    if (string.IsNullOrEmpty(clientId) && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
    {
        var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
        clientId = Uri.UnescapeDataString(pair.Split(':')[0]);
    }

    if (!data.ClientIds.Contains(clientId))
    {
        return Results.Json(new { error = "invalid_client" }, statusCode: 401);
    }
    if (form["grant_type"] != "password")
    {
        return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
    }

    var user = data.Users.FirstOrDefault(u => u.Username == form["username"] && u.Password == form["password"]);
    if (user == null)
    {
        return Results.Json(new { error = "invalid_grant", error_description = "invalid_username_or_password" }, statusCode: 400);
    }

    var accessToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
    tokens[accessToken] = (user.Id, DateTime.UtcNow.AddSeconds(data.TokenLifetimeSeconds));
    return Results.Json(new { access_token = accessToken, token_type = "Bearer", expires_in = data.TokenLifetimeSeconds });
}).RequireHost($"*:{IdentityPort}");

// ---- AmbuWeb API
app.MapGet("/api/info", () => Results.Json(new { version = LoadData().Version }, jsonOptions))
    .RequireHost($"*:{ApiPort}");

app.MapGet("/api/system/deviceregistrations/activation", (string externalId) =>
    Results.Json(new { deviceActivated = LoadData().ActivatedDeviceIds.Contains(externalId) }, jsonOptions))
    .RequireHost($"*:{ApiPort}");

app.MapGet("/api/profile", (HttpRequest request) =>
{
    var user = BearerUser(request);
    return user == null
        ? Results.Unauthorized()
        : Results.Json(new { id = user.Id, customerId = user.CustomerId, username = user.Username, displayname = user.Displayname, isSystemUser = user.Roles.Contains("System") }, jsonOptions);
}).RequireHost($"*:{ApiPort}");

app.MapGet("/api/common/supervisors", (HttpRequest request) =>
{
    if (BearerUser(request) == null)
    {
        return Results.Unauthorized();
    }
    var supervisors = LoadData().Users.Where(u => u.Roles.Contains("Supervisor"))
        .Select(u => new { id = u.Id, username = u.Username, displayname = u.Displayname });
    return Results.Json(supervisors, jsonOptions);
}).RequireHost($"*:{ApiPort}");

// Renders the posted records as a PDF table; answers the bytes as base64 in "value".
app.MapPost("/api/ambulanceReports/devices/defibrillator/summary", (SummaryRequest summary) =>
{
    var columns = new (string Header, Func<SummaryRow, string> Cell)[]
    {
        ("Trip number", r => r.EmergencyCentralTripNumber),
        ("Report number", r => r.ReportNumber),
        ("Time", r => r.DateTime.ToString("yyyy-MM-dd HH:mm:ss")),
        ("Event", r => r.EventType),
        ("Level", r => r.EventLevel),
        ("Pulse", r => r.Pulse?.ToString()),
        ("SpO2", r => r.OxygenSaturation?.ToString()),
        ("BP sys", r => r.BloodPressureSys?.ToString()),
        ("BP dia", r => r.BloodPressureDia?.ToString()),
        ("Temperature", r => r.Temperature?.ToString())
    };

    using var stream = new MemoryStream();
    var document = new Document(PageSize.A4.Rotate());
    PdfWriter.GetInstance(document, stream);
    document.Open();
    document.Add(new Paragraph($"Defibrillator summary - device {summary.DeviceId}"));
    var table = new PdfPTable(columns.Length) { WidthPercentage = 100, HeaderRows = 1, SpacingBefore = 10 };
    table.SetWidths(new[] { 3f, 3f, 4f, 3f, 2f, 1.5f, 1.5f, 1.5f, 1.5f, 2.5f });
    foreach (var column in columns)
    {
        table.AddCell(new Phrase(column.Header));
    }
    foreach (var row in summary.Data ?? new List<SummaryRow>())
    {
        foreach (var column in columns)
        {
            table.AddCell(new Phrase(column.Cell(row) ?? ""));
        }
    }
    document.Add(table);
    document.Close();
    return Results.Json(new { value = stream.ToArray() }, jsonOptions);
}).RequireHost($"*:{ApiPort}");

app.Run();

record User(int Id, int CustomerId, string Username, string Password, string Displayname, List<string> Roles);
record Data(string Version, List<string> ClientIds, int TokenLifetimeSeconds, List<User> Users, List<string> ActivatedDeviceIds);
record SummaryRow(string EmergencyCentralTripNumber, string ReportNumber, DateTime DateTime, string EventType, string EventLevel,
    double? Pulse, double? OxygenSaturation, double? BloodPressureSys, double? BloodPressureDia, double? Temperature);
record SummaryRequest(string DeviceId, List<SummaryRow> Data);

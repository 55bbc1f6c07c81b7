// Stands in for the restaurant's ordering server: the plumbing its endpoints share. Answers are JSON written
// with Newtonsoft and the data layer's own model classes (names are the C# property names, enums are numbers),
// as the app's data layer reads them; errors are a non-2xx status with {"message": "..."}, which the data
// layer's Functions.GetError reads.
using System.Globalization;
using System.Text;
using Newtonsoft.Json;

namespace TalteNor.Server;

/// <summary>An error the client is meant to see: its status code and message go back as {"message": ...}.</summary>
public class ApiException : Exception
{
    public int Status { get; }

    public ApiException(int status, string message) : base(message)
    {
        Status = status;
    }

    public static ApiException NotFound(string message) => new(404, message);
    public static ApiException Bad(string message) => new(400, message);
}

public static class Api
{
    public static readonly JsonSerializerSettings Settings = new()
    {
        ReferenceLoopHandling = ReferenceLoopHandling.Ignore
    };

    /// <summary>Replaces a collection's contents (the models' collections are get-only), keeping the given order.</summary>
    public static void Refill<T>(this ICollection<T> collection, IEnumerable<T> items)
    {
        var list = items.ToList();
        collection.Clear();
        foreach (var item in list)
            collection.Add(item);
    }

    public static IResult Json(object value) =>
        Results.Text(JsonConvert.SerializeObject(value, Settings), "application/json", Encoding.UTF8);

    public static async Task WriteError(HttpContext context, int status, string message)
    {
        context.Response.Clear();
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json; charset=utf-8";
        await context.Response.WriteAsync(JsonConvert.SerializeObject(new { message }));
    }

    public static async Task<T> ReadBody<T>(HttpContext context)
    {
        using var reader = new StreamReader(context.Request.Body, Encoding.UTF8);
        var text = await reader.ReadToEndAsync();
        try
        {
            return JsonConvert.DeserializeObject<T>(text, Settings);
        }
        catch (JsonException e)
        {
            throw ApiException.Bad("The request body is not a readable " + typeof(T).Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// Maps a GET path; every handler runs under the state's lock, so the in-memory data stays consistent.
    /// </summary>
    public static void Get(this WebApplication app, string path, Func<Query, object> handler)
    {
        var state = app.Services.GetRequiredService<ServerState>();
        app.MapGet(path, (HttpContext c) =>
        {
            lock (state)
                return Json(handler(new Query(c.Request.Query)));
        });
    }

    /// <summary>Maps a POST path whose body is JSON of type T.</summary>
    public static void Post<T>(this WebApplication app, string path, Func<Query, T, object> handler)
    {
        var state = app.Services.GetRequiredService<ServerState>();
        app.MapPost(path, async (HttpContext c) =>
        {
            var body = await ReadBody<T>(c);
            lock (state)
                return Json(handler(new Query(c.Request.Query), body));
        });
    }
}

/// <summary>
/// The query string as the data layer writes it: names in any case, dates as yyyy-MM-ddTHH:mm:ss or in the
/// device's culture, numbers in the device's culture.
/// </summary>
public class Query
{
    private static readonly CultureInfo[] Cultures = { CultureInfo.InvariantCulture, CultureInfo.CurrentCulture, new CultureInfo("en-US"), new CultureInfo("en-GB") };
    private readonly IQueryCollection _query;

    public Query(IQueryCollection query)
    {
        _query = query;
    }

    public string Str(string name) => _query.TryGetValue(name, out var v) ? v.ToString() : null;

    private string Required(string name)
    {
        var value = Str(name);
        if (string.IsNullOrWhiteSpace(value))
            throw ApiException.Bad($"The parameter {name} is required.");
        return value.Trim();
    }

    public int Int(string name, int? fallback = null)
    {
        var value = Str(name);
        if (string.IsNullOrWhiteSpace(value) && fallback.HasValue)
            return fallback.Value;
        if (int.TryParse(Required(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result))
            return result;
        throw ApiException.Bad($"The parameter {name} is not a whole number: {value}");
    }

    public decimal Decimal(string name) => (decimal)Double(name);

    public double Double(string name)
    {
        var value = Required(name);
        // A culture that writes 12,5 sends a comma; with no dot in the text the comma is the decimal point.
        if (value.Contains(',') && !value.Contains('.'))
            value = value.Replace(',', '.');
        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            return result;
        throw ApiException.Bad($"The parameter {name} is not a number: {value}");
    }

    public bool Bool(string name, bool fallback = false)
    {
        var value = Str(name);
        return string.IsNullOrWhiteSpace(value) ? fallback : bool.TryParse(value.Trim(), out var b) ? b : value.Trim() == "1";
    }

    public Guid? Guid(string name) => System.Guid.TryParse(Str(name), out var g) ? g : null;

    public DateTime Date(string name) => DateOrNull(name) ?? throw ApiException.Bad($"The parameter {name} is not a date: {Str(name)}");

    public DateTime? DateOrNull(string name) => ParseDate(Str(name));

    public static DateTime? ParseDate(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
            return null;
        value = value.Trim();
        if (DateTime.TryParseExact(value, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var exact))
            return exact;
        foreach (var culture in Cultures)
        {
            if (DateTime.TryParse(value, culture, DateTimeStyles.None, out var parsed))
                return DateTime.SpecifyKind(parsed, DateTimeKind.Unspecified);
        }
        return null;
    }
}

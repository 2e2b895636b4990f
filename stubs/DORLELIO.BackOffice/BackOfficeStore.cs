// Stand-in for the product's back-office Web API: keeps what it is sent in memory by route.
// POST /{controller} stores the body as a record (an empty "Id" gets a new Guid) and returns it;
// GET /{controller} lists the records (query skip and take), GET/PUT/DELETE /{controller}/{id}
// read, replace and remove one. A controller may carry an area ("Queue/QueueRuns"): any route a
// record (an object with an "Id") is POSTed to holds records, and a record POSTed or PUT to
// {area}/{controller}/{endpoint} is kept among the controller's records too. Any other route keeps
// the body last POSTed or PUT there, which a GET returns; once a body was PUT there, a POST there
// answers that body and leaves it in place (so a caller sets what an action route such as
// "accounting/Invoices/PrintInvoiceDocument" answers). Nothing stored: an empty list for a
// list read of a controller (one segment, or {area}/{controller} with the query loadReferences
// that the API client's list reads carry), 404 for an id, 204 otherwise. A multipart POST keeps
// each file it carries under {route}/{file name}, which a GET returns, and answers per file the
// JSON of an upload result (Id, FileName, ContentType, FileSize, FilePath, Uploaded).
using System.Text.Json.Nodes;

namespace DORLELIO.BackOffice;

public static class BackOfficeStore
{
    public static IEndpointRouteBuilder MapBackOffice(this IEndpointRouteBuilder endpoints)
    {
        var store = new RouteStore();
        endpoints.MapMethods("/{**path}", new[] { "GET", "POST", "PUT", "DELETE" }, store.HandleAsync);
        return endpoints;
    }

    private sealed class RouteStore
    {
        private readonly object gate = new();
        private readonly Dictionary<string, List<JsonObject>> records = new(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, JsonNode?> values = new(StringComparer.OrdinalIgnoreCase);
        // Routes whose value was PUT: a POST there answers that value.
        private readonly HashSet<string> answers = new(StringComparer.OrdinalIgnoreCase);
        // Files of multipart POSTs by {route}/{file name}.
        private readonly Dictionary<string, (byte[] Content, string ContentType)> files = new(StringComparer.OrdinalIgnoreCase);

        public async Task<IResult> HandleAsync(HttpContext context, string? path)
        {
            path = (path ?? "").Trim('/');
            var segments = path.Split('/');
            // /{controller}/{id}: the last segment after the controller is a Guid or a number.
            var last = segments[^1];
            var id = segments.Length >= 2 && (Guid.TryParse(last, out _) || long.TryParse(last, out _)) ? last : null;
            var controller = id != null ? path[..path.LastIndexOf('/')] : path;
            var method = context.Request.Method;
            JsonNode? body = null;
            if (method == "POST" && context.Request.ContentType?.StartsWith("multipart/") == true)
            {
                return await UploadAsync(context.Request, path);
            }
            if (method is "POST" or "PUT")
            {
                var text = await new StreamReader(context.Request.Body).ReadToEndAsync();
                body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text);
            }

            lock (gate)
            {
                switch (method)
                {
                    case "POST":
                        if (answers.Contains(path) && values.TryGetValue(path, out var answer))
                        {
                            return Json(answer);
                        }
                        if (body is JsonObject posted)
                        {
                            AssignId(posted);
                        }
                        if (body is JsonObject record && (segments.Length == 1 || IdProperty(record) != null))
                        {
                            Upsert(controller, record, IdOf(record));
                        }
                        else
                        {
                            values[path] = body;
                        }
                        KeepInController(segments, id, body);
                        return Json(body);

                    case "PUT":
                        if (id != null && body is JsonObject replacement)
                        {
                            Upsert(controller, replacement, id);
                        }
                        else
                        {
                            values[path] = body;
                            answers.Add(path);
                        }
                        KeepInController(segments, id, body);
                        return Json(body);

                    case "DELETE":
                        answers.Remove(path);
                        var removed = values.Remove(path);
                        if (id != null && records.TryGetValue(controller, out var list))
                        {
                            removed |= list.RemoveAll(r => string.Equals(IdOf(r), id, StringComparison.OrdinalIgnoreCase)) > 0;
                        }
                        return removed ? Results.NoContent() : Results.NotFound();

                    default:
                        if (files.TryGetValue(path, out var file))
                        {
                            return Results.File(file.Content, file.ContentType);
                        }
                        if (id != null && Find(controller, id) is { } found)
                        {
                            return Json(found);
                        }
                        if (id == null && (records.TryGetValue(controller, out var all) || !values.ContainsKey(path)
                            && (segments.Length == 1 || segments.Length == 2 && context.Request.Query.ContainsKey("loadReferences"))))
                        {
                            IEnumerable<JsonObject> listed = all ?? new List<JsonObject>();
                            if (int.TryParse(context.Request.Query["skip"], out var skip))
                            {
                                listed = listed.Skip(skip);
                            }
                            if (int.TryParse(context.Request.Query["take"], out var take))
                            {
                                listed = listed.Take(take);
                            }
                            return Results.Text("[" + string.Join(",", listed.Select(r => r.ToJsonString())) + "]", "application/json");
                        }
                        if (values.TryGetValue(path, out var value))
                        {
                            return Json(value);
                        }
                        return id != null ? Results.NotFound() : Results.NoContent();
                }
            }
        }

        /// <summary>
        /// Keeps each file of a multipart POST under {route}/{file name} and answers per file its
        /// upload result (Id, FileName, ContentType, FileSize, FilePath, Uploaded). The Id is the one
        /// a form field holding a JSON object keyed by file names gives the file, else a new Guid.
        /// </summary>
        private async Task<IResult> UploadAsync(HttpRequest request, string path)
        {
            var form = await request.ReadFormAsync();
            var ids = form.Select(f => f.Value.ToString()).Where(v => v.StartsWith('{')).Select(v => JsonNode.Parse(v)).ToList();
            var results = new JsonArray();
            foreach (var file in form.Files)
            {
                using var content = new MemoryStream();
                await file.CopyToAsync(content);
                var filePath = path + "/" + file.FileName;
                lock (gate)
                {
                    files[filePath] = (content.ToArray(), file.ContentType);
                }
                results.Add(new JsonObject
                {
                    ["Id"] = ids.Select(i => i?[file.FileName]?.ToString()).FirstOrDefault(i => i != null) ?? Guid.NewGuid().ToString(),
                    ["FileName"] = file.FileName,
                    ["ContentType"] = file.ContentType,
                    ["FileSize"] = file.Length,
                    ["FilePath"] = "/" + filePath,
                    ["Uploaded"] = true
                });
            }
            return Json(results);
        }

        private void Upsert(string controller, JsonObject record, string? id)
        {
            if (!records.TryGetValue(controller, out var list))
            {
                records[controller] = list = new List<JsonObject>();
            }
            var index = id == null ? -1 : list.FindIndex(r => string.Equals(IdOf(r), id, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                list[index] = record;
            }
            else
            {
                list.Add(record);
            }
        }

        /// <summary>
        /// A record POSTed or PUT to {area}/{controller}/{endpoint} is kept among the controller's
        /// records too, so a read by its Id finds it.
        /// </summary>
        private void KeepInController(string[] segments, string? id, JsonNode? body)
        {
            if (id == null && segments.Length > 2 && body is JsonObject record && IdProperty(record) != null)
            {
                Upsert(string.Join('/', segments[..2]), record, IdOf(record));
            }
        }

        private JsonObject? Find(string controller, string id)
        {
            return records.TryGetValue(controller, out var list)
                ? list.FirstOrDefault(r => string.Equals(IdOf(r), id, StringComparison.OrdinalIgnoreCase))
                : null;
        }

        private static string? IdProperty(JsonObject record)
        {
            return record.Select(p => p.Key).FirstOrDefault(k => string.Equals(k, "id", StringComparison.OrdinalIgnoreCase));
        }

        private static string? IdOf(JsonObject record)
        {
            var name = IdProperty(record);
            var value = name == null ? null : record[name] as JsonValue;
            if (value == null)
            {
                return null;
            }
            return value.TryGetValue<string>(out var text) ? text : value.ToJsonString();
        }

        /// <summary>
        /// An "Id" that is null, empty or the empty Guid gets a new Guid.
        /// </summary>
        private static void AssignId(JsonObject record)
        {
            var name = IdProperty(record);
            if (name == null)
            {
                return;
            }
            var current = IdOf(record);
            if (string.IsNullOrEmpty(current) || current == Guid.Empty.ToString())
            {
                record[name] = Guid.NewGuid().ToString();
            }
        }

        private static IResult Json(JsonNode? node)
        {
            return Results.Text(node?.ToJsonString() ?? "null", "application/json");
        }
    }
}

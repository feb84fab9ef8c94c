// A stand-in for the oss-api service that IFileClient talks to, not that service itself: it keeps
// each bucket as a folder under oss-data in its working directory and answers the two routes of
// IFileClient, nothing more.
using Sysato.Module.Oss;

var app = WebApplication.Create(args);
var data = Path.GetFullPath("oss-data");

async Task<IResult> Store(HttpRequest request, string uploadpath, string bucketName, IEnumerable<(string Name, Stream Content)> files)
{
    if (bucketName == "")
        return Results.BadRequest("bucketName is empty");
    var entries = new List<UploadFileResultEntry>();
    foreach (var (name, content) in files)
    {
        var path = Path.Combine(data, bucketName, uploadpath, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        await using (var stream = File.Create(path))
            await content.CopyToAsync(stream);
        entries.Add(new UploadFileResultEntry { FileName = name, Url = $"{request.Scheme}://{request.Host}{request.PathBase}/{bucketName}/{uploadpath}/{name}" });
    }
    return Results.Ok(entries);
}

app.MapPost("/file/save", (HttpRequest request, string uploadpath, string bucketName, FileUploadInput input) =>
    Store(request, uploadpath, bucketName, (input.Files ?? new()).Select(item =>
        (item.FileName, (Stream)new MemoryStream(System.Text.Encoding.UTF8.GetBytes(item.FileContent ?? ""))))));

app.MapPost("/file/upload", async (HttpRequest request, string uploadpath, string bucketName) =>
{
    var form = request.HasFormContentType ? (await request.ReadFormAsync()).Files : new FormFileCollection();
    return await Store(request, uploadpath, bucketName, form.Select(file => (file.FileName, file.OpenReadStream())));
});

app.Run();

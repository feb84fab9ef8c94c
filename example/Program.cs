/*
 * Reads every file named after the first two arguments as text, posts them through the save call,
 * then calls upload for the same path and bucket, printing each returned entry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Refit;
using Sysato.Module.Oss;
using Sysato.Refit;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <uploadpath> <bucketName> <file>...");
    return 2;
}

// OSS_API_URL, when set, wins over the base address declared on the client interface's attribute.
var baseUrl = Environment.GetEnvironmentVariable("OSS_API_URL")
    ?? typeof(IFileClient).GetCustomAttribute<RefitClientAttribute>().BaseAddress;
var client = RestService.For<IFileClient>(baseUrl);
var input = new FileUploadInput
{
    Files = args.Skip(2).Select(file => new FileUploadInputItem { FileName = Path.GetFileName(file), FileContent = File.ReadAllText(file) }).ToList(),
};

try
{
    foreach (var entry in await client.Save(args[0], args[1], input))
        Console.WriteLine($"saved {entry.FileName} {entry.Url}");
    foreach (var entry in await client.Upload(args[0], args[1]))
        Console.WriteLine($"uploaded {entry.FileName} {entry.Url}");
}
catch (ApiException ex)
{
    Console.Error.WriteLine(ex.Message);
    // Exit code 1 marks a failed HTTP answer, and 2 marks too few arguments.
    return 1;
}
return 0;

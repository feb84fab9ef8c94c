/*
 * Checks the Refit client built from IFileClient without a network. A recording handler replaces
 * the HTTP transport, keeps the last request and its body, and answers every call with one fixed
 * two-entry JSON list under a settable status. Each test builds a client over that handler at the
 * interface's declared base address and asserts the method, URL, body or parsed entries.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using Sysato.Module.Oss;
using Sysato.Refit;
using Xunit;

namespace Sysato.Module.Oss.Tests
{
    public class FileClientTests
    {
        /// <summary>
        /// Every test gets this same reply whatever it sent, so entry 1 is always b.txt.
        /// </summary>
        const string Answer = "[{\"fileName\":\"a.txt\",\"url\":\"http://oss-api/b/docs/a.txt\"},{\"fileName\":\"b.txt\",\"url\":\"http://oss-api/b/docs/b.txt\"}]";

        class RecordingHandler : HttpMessageHandler
        {
            public HttpStatusCode Status = HttpStatusCode.OK;
            public HttpRequestMessage Request;
            public string Body;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Request = request;
                // Reading the body inside the handler lets the tests check what was sent, and it
                // stays null when the request has no content.
                Body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
                return new HttpResponseMessage(Status) { RequestMessage = request, Content = new StringContent(Answer, Encoding.UTF8, "application/json") };
            }
        }

        static IFileClient Client(RecordingHandler handler)
        {
            var address = typeof(IFileClient).GetCustomAttribute<RefitClientAttribute>().BaseAddress;
            return RestService.For<IFileClient>(new HttpClient(handler) { BaseAddress = new Uri(address) });
        }

        [Fact]
        public async Task Save_posts_the_files_as_json_and_returns_the_entries()
        {
            var handler = new RecordingHandler();
            var input = new FileUploadInput
            {
                Files = new List<FileUploadInputItem>
                {
                    new FileUploadInputItem { FileName = "a.txt", FileContent = "alpha" },
                    new FileUploadInputItem { FileName = "b.txt", FileContent = "beta" },
                },
            };

            var entries = await Client(handler).Save("docs", "b", input);

            Assert.Equal(HttpMethod.Post, handler.Request.Method);
            // Both arguments travel as query parameters rather than as path segments.
            Assert.Equal("http://oss-api/file/save?uploadpath=docs&bucketName=b", handler.Request.RequestUri.ToString());
            // Contains rather than Equal keeps the assertion independent of other fields in the
            // JSON, and the names show camelCase serialization.
            Assert.Contains("\"fileName\":\"a.txt\",\"fileContent\":\"alpha\"", handler.Body);
            Assert.Contains("\"fileName\":\"b.txt\",\"fileContent\":\"beta\"", handler.Body);
            Assert.Equal(new[] { "a.txt", "b.txt" }, entries.ConvertAll(e => e.FileName));
            Assert.Equal(new[] { "http://oss-api/b/docs/a.txt", "http://oss-api/b/docs/b.txt" }, entries.ConvertAll(e => e.Url));
        }

        [Fact]
        public async Task Upload_posts_without_a_body_and_returns_the_entries()
        {
            var handler = new RecordingHandler();

            var entries = await Client(handler).Upload("docs", "b");

            Assert.Equal(HttpMethod.Post, handler.Request.Method);
            Assert.Equal("http://oss-api/file/upload?uploadpath=docs&bucketName=b", handler.Request.RequestUri.ToString());
            // Upload sends no content, so the recorded body is null or empty.
            Assert.True(string.IsNullOrEmpty(handler.Body));
            Assert.Equal("http://oss-api/b/docs/b.txt", entries[1].Url);
        }

        [Fact]
        public async Task A_failed_answer_surfaces_as_ApiException_with_its_status()
        {
            var handler = new RecordingHandler { Status = HttpStatusCode.BadRequest };

            // The empty bucket name plays no part in the failure, which comes only from the
            // handler's BadRequest status, and Refit turns that status into ApiException.
            var ex = await Assert.ThrowsAsync<ApiException>(() => Client(handler).Save("docs", "", new FileUploadInput()));

            Assert.Equal(HttpStatusCode.BadRequest, ex.StatusCode);
        }
    }
}

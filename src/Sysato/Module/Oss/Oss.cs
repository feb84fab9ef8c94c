/*
 * Defines the request and result shapes for file uploads and the IFileClient interface. Its two
 * POST methods are fulfilled by the request-builder class, and the attribute on the interface
 * names the service base address.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sysato.Module.Oss
{
    public class FileUploadInput
    {
        public List<FileUploadInputItem> Files { get; set; }
    }

    public class FileUploadInputItem
    {
        public string FileName { get; set; }

        public string FileContent { get; set; }
    }

    public class UploadFileResultEntry
    {
        public string FileName { get; set; }

        public string Url { get; set; }
    }

    [Sysato.Refit.RefitClient("http://oss-api")]
    public interface IFileClient
    {
        //文件上传 单个/多个
        [global::Refit.Post("/file/upload")]
        Task<List<UploadFileResultEntry>> Upload(string uploadpath, string bucketName);

        /// <summary>
        /// Only input is marked as the body. The two strings carry no binding attribute here.
        /// </summary>
        [global::Refit.Post("/file/save")]
        Task<List<UploadFileResultEntry>> Save(string uploadpath, string bucketName, [global::Refit.Body] FileUploadInput input);
    }
}

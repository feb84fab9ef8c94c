/*
 * Implements IFileClient by handing each call's arguments to a Refit request builder. The builder
 * looks up the interface method by name and parameter types and returns a function, which is
 * invoked with the shared HttpClient and the argument array. The result is then cast to a task of
 * upload result entries and awaited. The HttpClient and request builder come from the constructor
 * and are read by every call. A module initializer with a DynamicDependency keeps this class's
 * members from being trimmed, and a separate PreserveAttribute marks types and members.
 */
namespace Refit.Implementation
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.Diagnostics.DebuggerNonUserCode, global::Sysato.Module.OssRefitInternalGenerated.Preserve, global::System.Reflection.Obfuscation(Exclude = true), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]

    internal static class GeneratedSysato_Module_Oss
    {

        #region Module OSS FileClient
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage(), global::Sysato.Module.OssRefitInternalGenerated.Preserve(), global::System.Diagnostics.DebuggerNonUserCode(), global::System.Reflection.Obfuscation(Exclude = true), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class SysatoModuleOssIFileClient : Sysato.Module.Oss.IFileClient
        {
            /// <summary>
            /// Parameter types that are sent with the method name so the builder can pick the
            /// matching interface method. This array serves the public Upload, and
            /// ______typeParameters1 has the same contents for the explicit Upload.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(string) };
            /// <summary>
            /// The HttpClient that every request goes through, read via Client.
            /// </summary>
            readonly global::System.Net.Http.HttpClient client;
            /// <summary>
            /// Maps a method name plus parameter types to a function that performs the request.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Used by the public Save. The order string, string, FileUploadInput must match the
            /// arguments array it is paired with.
            /// </summary>
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(string), typeof(string), typeof(global::Sysato.Module.Oss.FileUploadInput) };
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string), typeof(string) };
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(string), typeof(string), typeof(global::Sysato.Module.Oss.FileUploadInput) };
            public global::System.Net.Http.HttpClient Client { get=>client; }

            /// <summary>
            /// Both dependencies are stored without a null check, so a null one only fails once a
            /// method runs.
            /// </summary>
            public SysatoModuleOssIFileClient(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                this.client = client;
                this.requestBuilder = requestBuilder;
            }

            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>> Upload(string uploadpath, string bucketName)
            {
                // Index order has to follow the parameter types array: uploadpath at 0 and
                // bucketName at 1.
                var arguments = new object?[]{ uploadpath, bucketName };
                // The function is requested again on every call, keyed by "Upload" and its two
                // string types.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Upload", ______typeParameters);
                try
                {
                    // The function returns object, so it is cast to the interface's task type
                    // before awaiting. ConfigureAwait(false) lets the continuation run without the
                    // captured context.
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>>)______func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>> Save(string uploadpath, string bucketName, global::Sysato.Module.Oss.FileUploadInput input)
            {
                // input goes last, matching the third type in ______typeParameters0 and the
                // parameter the interface marks as the request body.
                var arguments = new object?[]{ uploadpath, bucketName, input };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Save", ______typeParameters0);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>>)______func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit implementation, reached only through an IFileClient reference. It follows
            /// the same steps as the public Upload, using its own type array with identical
            /// contents.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>> global::Sysato.Module.Oss.IFileClient.Upload(string uploadpath, string bucketName)
            {
                var arguments = new object?[]{ uploadpath, bucketName };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Upload", ______typeParameters1);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>>)______func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Explicit counterpart of the public Save. It is reached only through an IFileClient
            /// reference and looks up "Save" with ______typeParameters2.
            /// </summary>
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>> global::Sysato.Module.Oss.IFileClient.Save(string uploadpath, string bucketName, global::Sysato.Module.Oss.FileUploadInput input)
            {
                var arguments = new object?[]{ uploadpath, bucketName, input };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("Save", ______typeParameters2);
                try
                {
                    return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Sysato.Module.Oss.UploadFileResultEntry>>)______func(Client, arguments)).ConfigureAwait(false);
                }
                catch(global::System.Exception ex)
                {
                    throw ex;
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs once when the module loads; the DynamicDependency keeps the members of this class
        /// from being trimmed away.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(GeneratedSysato_Module_Oss))]
        public static void Initialize()
        {
            // This is a place holder for the module initializer.
        }
    }

}
namespace Sysato.Module.OssRefitInternalGenerated
{
    /// <summary>
    /// Allowed on classes, structs, enums, constructors, methods, properties, fields, events,
    /// interfaces and delegates. Above, it is applied to the static class and the nested client
    /// without setting either field.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage, global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}

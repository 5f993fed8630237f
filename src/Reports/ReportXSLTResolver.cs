/*
 * Resolves references made by report XSLT transforms to files. Local file paths fall back to the
 * application base directory. synergy12d URIs are looked up in the server's folder and file
 * records, and the file is fetched from the file store into a temporary file. The temporary paths
 * are kept and deleted on Dispose, so the resolver must outlive the transform. Failed lookups are
 * logged and the unresolved URI is returned instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Contracts.Databases;
using Contracts.Data;
using Contracts.IO;
using Contracts;

namespace SynergyServerScripting.Reports
{
    /// <summary>
    /// This is a file resolver that allows XSLT to have access to the impersonatin user files
    /// </summary>
    internal class ReportXSLTResolver : XmlUrlResolver, IDisposable
    {
        internal static readonly object _current_directory_lock = new object(); // Held by a report while its transform runs in the assembly's folder
        private ILogger _logger;
        private List<string> _temp_files = new List<string>();

        public ReportXSLTResolver(ILogger logger)
        {
            this._logger = logger;
        }

        public void Dispose()
        {
            foreach (string file in this._temp_files)
            {
                try
                {
                    if (Contracts.IO.File.Exists(file))
                    {
                        Contracts.IO.File.Delete(file, false);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens its own database connection for each call. An existing file URI resolves normally.
        /// A missing one is retried relative to the application base directory; if that also fails,
        /// control reaches the scheme check, which returns the file URI unchanged.
        /// </summary>
        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            using (IDatabase db = Entities.Databases.Create())
            {
                Uri resolved_uri = base.ResolveUri(baseUri, relativeUri);
                if (resolved_uri.IsFile)
                {
                    if (!Contracts.IO.File.Exists(Contracts.General.GetPathWithQueryAndFragment(resolved_uri)))
                    {
                        string app_path = Contracts.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativeUri);
                        if (Contracts.IO.File.Exists(app_path))
                        {
                            return new Uri("file://" + app_path, UriKind.Absolute);
                        }
                    }
                    else
                    {
                        return base.ResolveUri(baseUri, relativeUri);
                    }
                }

                try
                {
                    // ToLower makes the scheme check case-insensitive, so SYNERGY12D also matches.
                    if (resolved_uri.Scheme.ToLower() != "synergy12d")
                    {
                        return resolved_uri; // other kind of incorrect uri
                    }

                    string file_name = Contracts.IO.Path.GetFileName(Contracts.General.GetPathWithQueryAndFragment(resolved_uri));
                    // The folder is found from the whole URI string, and then the file is found by
                    // the last segment of its path within that folder.
                    FoundFolderResult found_folder = Entities.Folder.GetFolderIDFromURIPath(resolved_uri.ToString(), null, db);
                    if (!found_folder.success)
                    {
                        _logger.LogMessage("Unable to resolve uri " + file_name, LogLevel.Info);
                        return resolved_uri;
                    }

                    EntityID folder_id = found_folder.folder_id;
                    EntityID file_id = Entities.File.GetFileID(file_name, folder_id, db);
                    if (file_id == null)
                    {
                        _logger.LogMessage("Unable to find file " + file_name, LogLevel.Info);
                        return resolved_uri;
                    }
                    string path = Entities.FileStore.RetrieveTempFileFromStore(file_id, db);
                    // The path is recorded so Dispose can delete the temporary copy after the
                    // transform has read it.
                    _temp_files.Add(path);
                    return new Uri(Uri.UriSchemeFile + "://" + path, UriKind.Absolute);
                }
                catch (Exception ex)
                {
                    _logger.LogMessage("Error attempting to resolve xml reference, " + ex.Message, LogLevel.Error);
                    return resolved_uri; // other kind of incorrect uri
                }
            }
        }
    }
}

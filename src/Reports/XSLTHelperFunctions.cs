/*
 * Helper object whose public methods return HTML fragments or text for report transforms. These
 * include the report header, footer and gadget wrappers taken from ReportHelpers, local file text,
 * and images embedded as base64 data URIs. Methods that take a server path find the folder from
 * the URI path and the file by its name in that folder, and open their own database connection
 * when none is given. Temporary files created while reading are deleted once their content is
 * encoded. Some failures return placeholder text such as "No preview", while others throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Contracts.IO;
using Contracts.Data;
using Contracts.Databases;
using System.Drawing;
using System.Drawing.Imaging;
using Contracts;

namespace SynergyServerScripting.Reports
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class XSLTHelperFunctions
    {
        #region Constructors

        /// <summary>
        /// AssemblyPath is the folder holding this assembly and is used by GetCSSPath. The other
        /// methods resolve relative paths against the application base directory instead.
        /// </summary>
        public XSLTHelperFunctions()
        {
            this.AssemblyPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
        }

        #endregion
        #region Public Properties

        public string AssemblyPath { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// A relative path is joined to the application base directory. A missing file gives an
        /// empty string instead of an error.
        /// </summary>
        public string ReadLocalFile(string path)
        {
            string file = path;
            if (!Path.IsPathRooted(path))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }

            if (!File.Exists(file)) { return ""; }

            return File.ReadAllText(file);
        }

        /// <summary>
        /// Both the $HeaderLogo and {HeaderLogo} placeholders are replaced with the banner HTML,
        /// and {Title} is replaced with the report name.
        /// </summary>
        public string GetReportHeader(string report_name)
        {
            string header = ReportHelpers.GetStartOfReport();
            string logo = ReportHelpers.GetReportStartBanner();
            return header.Replace("$HeaderLogo", logo)
                .Replace("{HeaderLogo}", logo)
                .Replace("{Title}", report_name);
        }

        public string GetReportGadgetStart(string title)
        {
            return ReportHelpers.GetReportGadgetStart(title);
        }

        public string GetNoWidthReportGadgetStart(string title)
        {
            return ReportHelpers.GetNoWidthReportGadgetStart(title);
        }

        public string GetReportGadgetEnd()
        {
            return ReportHelpers.GetReportGadgetEnd();
        }

        public string GetReportFooter()
        {
            string footer = ReportHelpers.GetEndOfReport();
            string logo = ReportHelpers.GetReportEndBanner();
            return footer.Replace("$FooterLogo", logo).Replace("{FooterLogo}", logo);
        }

        public string GetReportStyles()
        {
            return ReportHelpers.GetReportStyles();
        }

        /// <summary>
        /// size is a fraction of the page width, so 0.5 gives width="50%". The image is read from
        /// report_banner.jpg in the application base directory and inlined as base64.
        /// </summary>
        public string Get12dSynergyBanner(double size)
        {
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\report_banner.jpg"))
            {
                return "Report banner not found";
            }
            string img_data = Convert.ToBase64String(File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + "\\report_banner.jpg"));
            return String.Format("<IMG width=\"{0}%\" src=\"data:image/jpg;base64,{1}\"/>", size * 100, img_data);
        }

        /// <summary>
        /// When the server's stored company logo is empty, the report banner is used instead,
        /// scaled to the same size.
        /// </summary>
        public string GetCompanyLogo(double size)
        {
            using (var db = Entities.Databases.Create())
            {
                using(var user_logo = new System.IO.MemoryStream(Entities.Server.GetCompanyLogo(db)))
                {
                    if((user_logo == null) || (user_logo.Length == 0))
                    {
                        return Get12dSynergyBanner(size);
                    }
                    string img_data = Convert.ToBase64String(user_logo.ToArray());
                    return String.Format("<IMG width=\"{0}%\" src=\"data:image/jpg;base64,{1}\"/>", size * 100, img_data);
                }
            }
        }

        /// <summary>
        /// An unknown project path throws. Any failure while reading the cover gives "No preview",
        /// and a null or empty cover gives "No Cover Image". The cover is drawn at full width with
        /// its height set to auto.
        /// </summary>
        public string GetProjectCoverImage(string proj_path)
        {
            using (var db = Entities.Databases.Create())
            {
                EntityID proj_id = Entities.Project.GetProjectIDFromPath(proj_path, true, db);
                if (proj_id == null)
                {
                    throw new Exception("No such job found!");
                }

                try
                {
                    byte[] cover = Entities.Project.GetProjectCoverImage(proj_id, db);
                    if (cover == null) { return "No Cover Image"; }
                    using (var ms = new System.IO.MemoryStream(cover))
                    {
                        if (ms.Length == 0) { return "No Cover Image"; }
                        string img_data = Convert.ToBase64String(ms.ToArray());
                        return String.Format("<IMG style=\"width: 100%; height: auto; display: block;\" src=\"data:image/jpg;base64,{0}\"/>", img_data);
                    }
                }
                catch
                {
                    return "No preview";
                }
            }
        }

        public string Get12dModelProjectPreview(string path, double size)
        {
            using (var db = Entities.Databases.Create())
            {
                // Only encoded spaces are decoded before the lookup; other percent escapes are
                // left as they are.
                path = path.Replace("%20", " ");

                TDProjectInfo td_info = Entities.TDProject.GetTDProjectFromPath(path, null, db);

                var preview = Entities.TDProject.GetTDProjectPreviewImage(td_info.id, td_info.version, db);
                if (preview == null) { return "No preview"; }
                using (var ms = new System.IO.MemoryStream(preview))
                {
                    if ((ms == null) || (ms.Length == 0)) { return "No preview"; }

                    using (var preview_copy = new System.IO.MemoryStream())
                    {
                        ms.CopyTo(preview_copy);

                        string img_data = Convert.ToBase64String(preview_copy.ToArray());

                        return String.Format("<IMG width=\"{0}%\" src=\"data:image/jpg;base64,{1}\"/>", size * 100, img_data);
                    }
                }
            }
        }

        /// <summary>
        /// This will generate html to represent the latest file change
        /// </summary>
        /// <param name="path_str">The path</param>
        /// <returns></returns>
        public string GetPreviewImage(string path_str)
        {
            using (var db = Entities.Databases.Create())
            {

                return GetPreviewImage(path_str, db);
            }
        }

        /// <summary>
        /// Shows the preview for the file's current version, and that version's preview type
        /// chooses the output. A text preview is returned as-is, a PNG becomes a centred image
        /// 250px high, and HTML becomes a base64 iframe. Any other type gives an empty string.
        /// Every exception, including the lookup failures thrown below, ends as "No Preview".
        /// </summary>
        public string GetPreviewImage(string path_str, IDatabase db)
        {
            try
            {
                FoundFolderResult found_folder = Entities.Folder.GetFolderIDFromURIPath(path_str, null, db);
                if ((!found_folder.success) || (found_folder.folder_id == null))
                {
                    throw new Exception("Unable to connect to path, " + found_folder.error);
                }

                EntityID file_id = Entities.File.GetFileID(Path.GetFileName(path_str), found_folder.folder_id, db);
                if (file_id == null)
                {
                    throw new Exception("No such file at " + path_str);
                }

                string temp = "";
                Contracts.Data.FileInfo file_info = Entities.File.GetFileInfo(file_id, false, db);
                FilePreviewType preview = Entities.FileChange.GetPreviewType(Entities.FileChange.GetFileChangeID(file_id, file_info.version, db), db);

                try
                {
                    // temp is set before the type checks so the finally block can delete the
                    // preview whichever branch returns.
                    temp = Entities.FileStore.RetrieveTempFilePreviewFromStore(file_id, db);
                    if (FilePreviewType.Txt == preview)
                    {
                        using (System.IO.Stream s = System.IO.File.OpenRead(temp))
                        {
                            using (var t = new System.IO.StreamReader(s))
                            {
                                return t.ReadToEnd();
                            }
                        }
                    }

                    if (FilePreviewType.Png == preview)
                    {
                        string img_data = Convert.ToBase64String(File.ReadAllBytes(temp));
                        return String.Format("<center><IMG height=\"250px\" src=\"data:image/jpg;base64,{0}\"/></center>", img_data);
                    }

                    if (FilePreviewType.Html == preview)
                    {
                        string img_data = Convert.ToBase64String(File.ReadAllBytes(temp));
                        return String.Format("<iframe style=\"width: 100%; height: 100%; overflow-x: hidden; overflow-y: scroll;\" src=\"data:text/html;base64,{0}\"></iframe>", img_data);
                    }
                    return "";
                }
                finally
                {
                    // This runs after the return value has been built, so the content has already
                    // been read when the file is deleted.
                    if (!String.IsNullOrWhiteSpace(temp))
                    {
                        if (File.Exists(temp))
                        {
                            File.Delete(temp, false);
                        }
                    }
                }
            }
            catch
            {
                return "No Preview";
            }
        }

        public string FormatFileSize(int file_size)
        {
            return Contracts.General.DescribeSize(file_size);
        }

        /// <summary>
        /// Points to css/synergy_report_style.css under AssemblyPath, with backslashes turned into
        /// forward slashes.
        /// </summary>
        public string GetCSSPath()
        {
            return Path.Combine(AssemblyPath, "css", "synergy_report_style.css").Replace("\\", "/");
        }

        /// <summary>
        /// Gets an image stored on the server as a head64 string
        /// </summary>
        /// <param name="path_str">The path to the image</param>
        /// <returns>The page image tag</returns>
        public string GetImage(string path_str)
        {
            using (var db = Entities.Databases.Create())
            {
                return GetImage(path_str, db);
            }
        }

        /// <summary>
        /// Unlike GetPreviewImage, this method lets failures propagate as exceptions. It fetches
        /// the stored file for the current version to a local path and embeds the bytes as an image
        /// tag.
        /// </summary>
        private string GetImage(string path_str, IDatabase db)
        {
            FoundFolderResult found_folder = Entities.Folder.GetFolderIDFromURIPath(path_str, null, db);
            if ((!found_folder.success) || (found_folder.folder_id == null))
            {
                throw new Exception("No such folder exists - " + path_str);
            }

            EntityID file_id = Entities.File.GetFileID(Path.GetFileName(path_str), found_folder.folder_id, db);
            if (file_id == null)
            {
                throw new Exception("Unable to find file, " + path_str);
            }

            var file_info = Entities.File.GetFileInfo(file_id, true, db);
            FileRetrieval retrieval = null;
            try
            {
                string error;
                // The file's current version picks the stored change to fetch. On failure, the
                // store's error text becomes the exception message.
                if (!Entities.FileStore.RetrieveFileFromStore(Entities.FileStore.GetLatestStoredFileChange(file_id, file_info.version, db), db, out retrieval, out error))
                {
                    throw new Exception(error);
                }

                string img_data = Convert.ToBase64String(File.ReadAllBytes(retrieval.path_to_file));
                return String.Format("<IMG src=\"data:image/jpg;base64,{0}\">", img_data);
            }
            finally
            {
                // The fetched file is deleted only when the retrieval's delete_after flag is set;
                // otherwise the file at path_to_file is left in place.
                if ((retrieval != null) && (retrieval.delete_after))
                {
                    File.Delete(retrieval.path_to_file, false);
                }
            }
        }
        #endregion

    }
}

// Stand-in for the Synergy server's Contracts assembly (the shared contract library the server hands
// to scripts): the helper classes of the Contracts, Contracts.IO and Contracts.Databases namespaces,
// with only the members the SDK uses. Written from the SDK's calls; not the server's code.
using System;

namespace Contracts
{
    public static class General
    {
        private static readonly string[] _size_units = { "bytes", "KB", "MB", "GB", "TB" };

        public static string DescribeSize(long size)
        {
            double value = size;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < _size_units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return string.Format("{0:0.##} {1}", value, _size_units[unit]);
        }

        public static string GetPathWithQueryAndFragment(Uri uri)
        {
            return Uri.UnescapeDataString(uri.AbsolutePath + uri.Query + uri.Fragment);
        }
    }

    public class TempPathHelper
    {
        public static TempPathHelper Instance { get; } = new TempPathHelper();

        public string TempPath
        {
            get
            {
                return System.IO.Path.GetTempPath();
            }
        }
    }
}

namespace Contracts.IO
{
    public static class File
    {
        public static void Copy(string source, string destination)
        {
            System.IO.File.Copy(source, destination);
        }

        public static void Delete(string path, bool wait_for_release)
        {
            System.IO.File.Delete(path);
        }

        public static bool Exists(string path)
        {
            return System.IO.File.Exists(path);
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return System.IO.File.GetLastWriteTime(path);
        }

        public static void Move(string source, string destination, bool wait_for_release)
        {
            System.IO.File.Move(source, destination);
        }

        public static System.IO.Stream Open(string path, System.IO.FileMode mode)
        {
            return System.IO.File.Open(path, mode);
        }

        public static byte[] ReadAllBytes(string path)
        {
            return System.IO.File.ReadAllBytes(path);
        }

        public static string ReadAllText(string path)
        {
            return System.IO.File.ReadAllText(path);
        }

        public static void WriteAllText(string path, string contents)
        {
            System.IO.File.WriteAllText(path, contents);
        }
    }

    public static class Path
    {
        public static string Combine(params string[] paths)
        {
            return System.IO.Path.Combine(paths);
        }

        public static string GetDirectoryName(string path)
        {
            return System.IO.Path.GetDirectoryName(path);
        }

        public static string GetExtension(string path)
        {
            return System.IO.Path.GetExtension(path);
        }

        public static string GetFileName(string path)
        {
            return System.IO.Path.GetFileName(path);
        }

        public static bool IsPathRooted(string path)
        {
            return System.IO.Path.IsPathRooted(path);
        }
    }
}

namespace Contracts.Databases
{
    public interface IDatabase : IDisposable
    {
        IDatabaseCommand CreateCommand(string sql);
    }

    public interface IDatabaseCommand
    {
        void AddParameter(string name, object value);
        int ExecuteNonQuery();
        object ExecuteScalar();
    }
}

namespace Contracts.Responses
{
    public class OperationResponse
    {
        public OperationResponse()
        {
            Ok = true;
        }

        public OperationResponse(long client_event_id) : this()
        {
            ClientEventID = client_event_id;
        }

        public bool Ok { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public long ClientEventID { get; set; }

        public static OperationResponse Error(int error_code, string message)
        {
            return new OperationResponse() { Ok = false, ErrorCode = error_code, Message = message };
        }
    }

    public class ExtensionResponse { }
    public class ConnectToURIResponse { }
}

namespace Contracts.Events
{
    public class EventData { }
}

namespace Contracts.Events.Forums
{
    public enum ForumSearchLimit { }
}

namespace Contracts.Events.Projects
{
    public class CreateProjectEventData { }
}

namespace Contracts.ServiceContracts
{
    public interface IClient { }
}

namespace Contracts.DocManagement
{
    public interface IDocManager { }
}

namespace Contracts.Expressions.Properties
{
    public class PropertyExpressionEngine { }
}

namespace Contracts.Data.Reporting
{
    public class IssueFileReportData { }
}

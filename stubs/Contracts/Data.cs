// Stand-in for the Synergy server's Contracts assembly: the data types of Contracts.Data and
// Contracts.Data.ImportModel that the SDK uses. Types the SDK only passes on stay empty; the others
// hold only the members the SDK (and the server stand-in, example and tests) touch.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Contracts.Data
{
    [Serializable]
    public class EntityID
    {
        public EntityID(long id)
        {
            this.id = id;
        }

        public long id { get; private set; }

        public override bool Equals(object obj)
        {
            EntityID other = obj as EntityID;
            return other != null && other.id == id;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        public override string ToString()
        {
            return id.ToString();
        }

        public static bool operator ==(EntityID a, EntityID b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(EntityID a, EntityID b)
        {
            return !(a == b);
        }
    }

    public enum LogLevel { Debug, Info, Error }
    public enum ServerTaskLogLevel { info, error }

    public interface ILogger
    {
        void LogMessage(string message, LogLevel level);
    }

    public class ScriptInput
    {
        public string name;
        public string description;
        public bool is_optional;

        public ScriptInput Clone()
        {
            return (ScriptInput)MemberwiseClone();
        }
    }

    public enum PrimitiveScriptInputType { IntegerList }

    public class PrimitiveScriptInput : ScriptInput
    {
        public PrimitiveScriptInput(string name, string description, bool is_optional, PrimitiveScriptInputType type)
        {
            this.name = name;
            this.description = description;
            this.is_optional = is_optional;
        }
    }

    public class Address
    {
        public string address1;
        public string address2;
        public string suburb;
        public string state;
        public string postcode;
        public string country;
    }

    public class AttributeInfo
    {
        public AttributeValue value;
    }

    public class AttributeValue
    {
        public object Value;
        public EntityID enum_id;
    }

    public enum AttributeYesNo { No_AttributeYesNo, Yes_AttributeYesNo }

    public class AttributeYesNoValue : AttributeValue
    {
        public AttributeYesNo YesNo;
    }

    public class AttributeContactValue : AttributeValue
    {
        public ContactInfo Contact;
    }

    public class ContactInfo { }

    public class FileInfo
    {
        public int version;
    }

    public enum FilePreviewType { Txt, Png, Html }

    public class FileRetrieval
    {
        public string path_to_file;
        public bool delete_after;
    }

    public class FoundFolderResult
    {
        public bool success;
        public EntityID folder_id;
        public string error;
    }

    public class TDProjectInfo
    {
        public EntityID id;
        public int version;
    }

    public class GadgetInfo
    {
        public Guid id;
        public List<ScriptInput> inputs;
        public string name;
        public string description;
        public string category;
        public bool allow_user_sizing;
        public int default_height;
        public int default_width;
        public bool is_global;
        public bool show_header;
        public bool height_is_max;
    }

    public class SimpleReportType
    {
        public string name;
    }

    public class SimpleReportFormat
    {
        public EntityID format_id;
        public string extension;
    }

    public class ReportApplicationData
    {
        public string Application;
        public string ApplicationBuild;
        public DateTime ApplicationDateUTC;
        public string ApplicationPath;
        public string Manufacturer;
        public Uri ManufacturerURL;
        public string Name;
    }

    public class ReportMetaData
    {
        public ReportApplicationData Application = new ReportApplicationData();
    }

    public class ReportParameters
    {
        public ReportMetaData MetaData = new ReportMetaData();
    }

    public static class Report
    {
        public static XmlElement BeginReportDocument(XmlDocument doc, ReportParameters parameters, string host_address)
        {
            XmlElement root = doc.CreateElement("Report");
            root.SetAttribute("host", host_address ?? "");
            doc.AppendChild(root);
            ReportApplicationData app = parameters.MetaData.Application;
            XmlElement app_elem = doc.CreateElement("Application");
            app_elem.SetAttribute("name", app.Name);
            app_elem.SetAttribute("application", app.Application);
            app_elem.SetAttribute("build", app.ApplicationBuild);
            app_elem.SetAttribute("date_utc", app.ApplicationDateUTC.ToString("o"));
            app_elem.SetAttribute("path", app.ApplicationPath);
            app_elem.SetAttribute("manufacturer", app.Manufacturer);
            app_elem.SetAttribute("manufacturer_url", app.ManufacturerURL == null ? "" : app.ManufacturerURL.ToString());
            XmlElement meta_elem = doc.CreateElement("MetaData");
            meta_elem.AppendChild(app_elem);
            root.AppendChild(meta_elem);
            return root;
        }
    }

    [Serializable]
    public class ConnectorInfo
    {
        public List<ConnectorMappingInfo> mappings = new List<ConnectorMappingInfo>();
    }

    [Serializable]
    public class ConnectorMappingInfo
    {
        public string source_field;
        public EntityID attributeid;
        public long? attributeid_id;
    }

    [Serializable]
    public class ConnectorManualModeSetting
    {
        public string Name;
        public string Value;
    }

    public enum ConnectorMappingEntityType { Folder, File }
    public enum ConnectorRunType { Scheduled, ManualTest }

    [Serializable]
    public class ConnectorMappingExclusion
    {
        public ConnectorMappingEntityType mapping_entity_type;
    }

    public class ConnectorManualModeSetup
    {
        public bool IsSupported;
    }

    public class ConnectorCustomFieldSettings
    {
        public bool IsSupported;
    }

    public class Workflow
    {
        public string workflow_name;
    }

    public class WorkflowActivityInfo
    {
        public string activity_name;
    }

    public interface ISynergyActivity { }

    // Passed on by the SDK, never looked into.
    public enum AssignedEntityType { }
    public enum EntityType { }
    public enum FileChangeType { }
    public enum FolderType { }
    public enum RoleAccessType { }
    public enum TDElementType { }
    public interface IEntityLocks { }
    public interface IPublishingNamer { }
    public interface IWebHook { }
    public interface IWorkflowInstanceDetails { }
    public interface IWorkflowLogger { }
    public class AssociatedEntity { }
    public class AttributeEnumItem { }
    public class AttributeSearchContext { }
    public class AttributesScriptInput { }
    public class AttributeTableType { }
    public class AttributeType { }
    public class AttributeValueCollection { }
    public class BaseParseableEmailTemplate { }
    public class BasicFileInfo { }
    public class CADLayoutInfo { }
    public class CheckoutEntity { }
    public class CheckOutInfo { }
    public class CompanyGatherer { }
    public class CompanyInfo { }
    public class ConnectorAssemblyInfo { }
    public class ConnectorConfigInfo { }
    public class ConnectorCustomField { }
    public class ConnectorDefaultMapping { }
    public class ContactGatherer { }
    public class ContactScriptInput { }
    public class DashBoardDefinitionType { }
    public class DocumentType { }
    public class EmailStamp { }
    public class EmailTemplate { }
    public class EntityAttributeCache { }
    public class EntityAttributeInfo { }
    public class EntityLogItem { }
    public class EntityPathPart { }
    public class FileChangeData { }
    public class FileChangeInfo { }
    public class FileGatherer { }
    public class FileHistory { }
    public class FileServerInfo { }
    public class FileServerStatistics { }
    public class FileStoreInfo { }
    public class FlatSearchAttribute { }
    public class FolderState { }
    public class ForumCategory { }
    public class ForumInfo { }
    public class ForumPost { }
    public class ForumTopic { }
    public class GadgetData { }
    public class GeocodedAddress { }
    public class GroupAccessInfo { }
    public class GroupInfo { }
    public class LicenseInfo { }
    public class LicenseLogInfo { }
    public class LicenseModule { }
    public class LicensePool { }
    public class LicensePoolLogInfo { }
    public class ManagedFolderChangeData { }
    public class NoteHeader { }
    public class NoteInfo { }
    public class NoteTarget { }
    public class ProjectFolder { }
    public class ProjectInfo { }
    public class ProjectNoteInfo { }
    public class ProjectTemplate { }
    public class ReferenceInfo { }
    public class RoleAccessInfo { }
    public class RoleContact { }
    public class RoleDefinition { }
    public class SearchLimitOption { }
    public class SearchQuery { }
    public class ServerID { }
    public class SourcedAttributeInfo { }
    public class TaskItem { }
    public class TaskItemReminder { }
    public class TaskReminderType { }
    public class TaskSearchResultNode { }
    public class TaskState { }
    public class TaskType { }
    public class TDConnectionContext { }
    public class TDCustomisationMode { }
    public class TDProjectChangeData { }
    public class TDProjectChangeType { }
    public class TDProjectHistory { }
    public class TDProjectInfoParameters { }
    public class TDProjectType { }
    public class TDProjectVersion { }
    public class UserAccessInfo { }
    public class UserInfo { }
    public class UserNotificationEventType { }
    public class WebFileDropCreateMode { }
    public class WebFileDropInfo { }
    public class WebFileServerData { }
    public class WorkflowConditionInfo { }
    public class WorkflowInstanceInfo { }
    public class WorkflowTransition { }
}

namespace Contracts.Data.ImportModel
{
    public interface IAttribute
    {
        EntityID AttributeID { get; }
        object Value { get; }
    }

    [Serializable]
    public class Attribute : IAttribute
    {
        public Attribute(EntityID attribute_id, object value)
        {
            AttributeID = attribute_id;
            Value = value;
        }

        public EntityID AttributeID { get; private set; }
        public object Value { get; private set; }
    }

    [Serializable]
    public class AttributeList : List<IAttribute> { }

    [Serializable]
    public class ImportEntity
    {
        public bool IncludedInTestMode { get; set; }
    }

    [Serializable]
    public class AttributedImportEntity : ImportEntity
    {
        public AttributeList Attributes { get; set; }
    }

    [Serializable]
    public class Folder : AttributedImportEntity
    {
        public string Name { get; set; }
        public List<File> Files { get; set; }
        public List<Folder> Folders { get; set; }
        public List<Association> Associations { get; set; }
    }

    [Serializable]
    public class File : AttributedImportEntity { }

    [Serializable]
    public class Association { }

    [Serializable]
    public class ModelRoot
    {
        public bool IsTestMode { get; set; }
    }
}

/*
 * Forms the base of connector engines, which pull outside data into a ModelRoot import model.
 * ExtractData drives a run: it checks EngineRevision against ServerRevision, calls the subclass's
 * MyExtractData, and in manual test mode calls ApplyTestModeFiltering, which consumes settings
 * through GetTestModeSetting. Mapping helpers turn source field names into attribute IDs using the
 * connector instance's mappings. Public entry points turn failures into a plain Exception with
 * only the innermost exception's type name and message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Lifetime;
using Contracts.Data;
using Contracts.Data.ImportModel;
using Attribute = Contracts.Data.ImportModel.Attribute;

namespace SynergyServerScripting.Connectors
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public abstract class BaseConnectorEngine : MarshalByRefObject, IConnectorEngine
	{
		protected readonly ConnectorInfo _connector_instance;
		protected readonly ILogger _logger;
		protected readonly ConnectorRunType _connector_run_type;
		protected readonly List<ConnectorManualModeSetting> _manual_mode_settings;
		/// <summary>
		/// May be null, which EntityIsExcluded treats as no exclusions.
		/// </summary>
		protected List<ConnectorMappingExclusion> _mapping_exclusions;

		public BaseConnectorEngine(
			ConnectorInfo connector_instance,
			ILogger logger,
			ConnectorRunType connector_run_type,
			List<ConnectorManualModeSetting> manual_mode_settings = null,
			List<ConnectorMappingExclusion> mapping_exclusions = null)
		{
			_connector_instance = connector_instance;
			_logger = logger;
			_connector_run_type = connector_run_type;
			_manual_mode_settings = manual_mode_settings;
			_mapping_exclusions = mapping_exclusions;
		}

		protected Attribute CreateAttrib(string source_field, object value)
		{

			// Takes the first mapping for the field, and returns null instead of throwing when the
			// field is unmapped or its mapping has no attribute ID, unlike ResolveMappedAttribID.
			var mapping = _connector_instance.mappings.FirstOrDefault(m => m.source_field == source_field);
			if (mapping == null || !mapping.attributeid_id.HasValue) return null;

			return new Attribute(mapping.attributeid, value);
		}

		protected IAttribute ResolveMappedAttrib(AttributedImportEntity entity, string source_field)
		{
			var attrib_id = ResolveMappedAttribID(source_field);
			// SingleOrDefault throws if the entity holds more than one attribute with this ID;
			// finding none is reported as a MappingException.
			var attrib = entity.Attributes.SingleOrDefault(a => a.AttributeID == attrib_id);
			if (attrib == null)
			{
				var message = string.Format(
					"No attribute found for source field '{0}' when attempting to use it as the identity",
					source_field);
				throw new MappingException(message);
			}
			return attrib;
		}

		protected EntityID ResolveMappedAttribID(string source_field)
		{
			var mapping = _connector_instance.mappings.FirstOrDefault(m => m.source_field == source_field);
			if (mapping == null || !mapping.attributeid_id.HasValue)
			{
				var message = string.Format(
					"No mapping found for source field '{0}'. Update connector mappings in Synergy Admin",
					source_field);

				throw new MappingException(message);
			}
			return mapping.attributeid;
		}

		public virtual ModelRoot ExtractData()
		{
			try
			{
				
				if(_logger != null) _logger.LogMessage("ConnectorEngine appdomain is '" + AppDomain.CurrentDomain.FriendlyName + "'",LogLevel.Info);
				//Check this is not out of date with the server before we attempt to go any further
				CheckVersion();
				// In ManualTest mode the filtering loop below runs at most as many passes as there
				// were settings at the start, and stops early once GetTestModeSetting has removed
				// every setting; e.g. with 3 settings and a filter consuming one per pass it runs
				// 3 times, and with a filter consuming none it still stops after 3.
				var model = MyExtractData();

				//If we are in manual test mode then filter the model down
				if(_connector_run_type == ConnectorRunType.ManualTest)
				{
					//Pass in a budget to deal with any logic errors or unexpected exceptions, 
					//however filtering methods should only be filtering one level at a time
					for(int budget = _manual_mode_settings.Count, used = 0; _manual_mode_settings.Any() && used < budget; ++used)
						ApplyTestModeFiltering(model);

					model.IsTestMode = true;
				}

				return model;
			}

			catch(System.Threading.ThreadAbortException)
			{
				_logger.LogMessage("Connector thread is being aborted", LogLevel.Debug);
				return null;
			}

			catch(System.Threading.Tasks.TaskCanceledException ex)
			{
				throw new Exception(
					string.Format("TaskCanceledException message: {0}. An API call may have timed out. Check that the API is currently accessible.", ex.Message));
			}

			catch(Exception ex)
			{
				// Walks to the innermost exception, e.g. an AggregateException wrapping a
				// TaskCanceledException yields the TaskCanceledException.
				while (ex.InnerException != null)
				{
					ex = ex.InnerException;
				}

				try
				{
					// Rethrown and caught again so the innermost exception can be tested for
					// TaskCanceledException and given the same timeout message as the direct case.
					throw ex;
				}
				catch (Exception inner_exception)
				{
					if (inner_exception is System.Threading.Tasks.TaskCanceledException)
						throw new Exception(string.Format("TaskCanceledException message: {0}. An API call may have timed out. Check that the API is currently accessible.", ex.Message));

					// The new Exception carries no inner exception, only the innermost type's full
					// name and message.
					throw new Exception(inner_exception.GetType().FullName + ": " + inner_exception.Message);
				}
			}
		}

		public void CheckVersion()
		{
			const string message = "Your version of Synergy Server and " +
								   "of this connector are not compatible. Download and install " +
								   "the correct connector version. Connector aborted.";
			try
			{
				// Passes only on equality. The base EngineRevision throws NotImplementedException,
				// which the general catch turns into ConnectorOutOfDateException, so a subclass
				// that does not override it always fails this check.
				if (EngineRevision != ServerRevision)
				{
					throw new ConnectorOutOfDateException(message);
				}
			}
			catch (ConnectorOutOfDateException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new ConnectorOutOfDateException(message, e);
			}
		}

		private int ServerRevision
		{
			get { return 9;  }
		}

		protected virtual int EngineRevision
		{
			get { throw new NotImplementedException("This must be implemented in the deriving class"); }
		}

		public virtual int MinClientRevision
		{
			get { return 0; }
		}

		public virtual List<ConnectorCustomField> ExtractPreLoadAttributes()
		{
			try
			{
				
				_logger.LogMessage("ConnectorEngine appdomain is '" + AppDomain.CurrentDomain.FriendlyName + "'",LogLevel.Info);
				// Returns null unless the subclass overrides MyExtractPreLoadAttributes; failures
				// are flattened to the innermost exception's type name and message, as in
				// ExtractData.
				return MyExtractPreLoadAttributes();
			}
			catch (Exception ex)
			{
				while (ex.InnerException != null)
				{
					ex = ex.InnerException;
				}

				throw new Exception(ex.GetType().FullName + ": " + ex.Message);
			}
		}

		protected virtual List<ConnectorCustomField> MyExtractPreLoadAttributes()
		{
			return null;
		}

		public virtual void ConnectionTest()
		{
			try
			{
				
				_logger.LogMessage("ConnectorEngine appdomain is '" + AppDomain.CurrentDomain.FriendlyName + "'",LogLevel.Info);
				// The base MyConnectionTest throws, so a connector without an override reports
				// that connection testing is unsupported, through the same flattening as the other
				// entry points.
				MyConnectionTest();
			}
			catch (Exception ex)
			{
				while(ex.InnerException != null)
					ex = ex.InnerException;

				throw new Exception(ex.GetType().FullName + ": " + ex.Message);
			}
		}

		protected virtual void MyConnectionTest()
		{
			throw new Exception("This connector does not support connection testing.");
		}

		protected Folder CreateFolder(string name, List<File> files, AttributeList attributes, List<Folder> folders = null, List<Association> associations = null)
		{
			// Null folder and association lists become empty lists; files and attributes are
			// stored as passed, so they may stay null.
			if (associations == null)
			{
				associations = new List<Association>();
			}

			if (folders == null)
			{
				folders = new List<Folder>();
			}

			return new Folder(){Name = name, Files = files, Folders = folders, Attributes = attributes, Associations = associations};
		}

		public virtual void OnAfterImport()
		{
			
		}

		public AppDomain AppDomain { get; set; }

		public virtual Dictionary<string, string> RequiredServerSettings { get; set; }

		#region Test Mode Support

		/// <summary>
		/// Returns the named setting's value, or an empty string when there are no settings, no
		/// match or a null value. A found setting is removed from the shared list, so each is read
		/// once and ExtractData's loop ends when the list is empty.
		/// </summary>
		protected string GetTestModeSetting(string setting_name)
		{
			var value = "";

			if (_manual_mode_settings != null)
			{
				var setting = _manual_mode_settings.FirstOrDefault(s => s.Name == setting_name);

				if (setting != null)
				{
					if (setting.Value != null)
						value = setting.Value;

					_manual_mode_settings.Remove(setting);
				}
			}

			return value;
		}

		/// <summary>
		/// Flags the first entity matching the predicate and, for each listed source field, also
		/// flags that attribute's value when it is itself an ImportEntity. Only one level is
		/// followed; unmapped fields are logged and skipped.
		/// </summary>
		protected void MarkFilterEntityIncluded<T>(IList<T> entity_list, System.Linq.Expressions.Expression<Func<T, bool>> predicate, List<string> attributes_to_include=null)
             where T : ImportEntity
		{
			var pred = predicate.Compile();
			var entity = entity_list.FirstOrDefault(pred);
			if (entity != null)
			{
				entity.IncludedInTestMode = true;

				if (attributes_to_include != null)
				{
					var attrib_entity = entity as AttributedImportEntity;

					if (attrib_entity != null)
					{
						foreach (var attrib_name in attributes_to_include)
						{
							EntityID attribute_id;
							try
							{
								attribute_id = ResolveMappedAttribID(attrib_name);
							}
							catch (MappingException ex)
							{
								_logger.LogMessage(string.Format("Source field '{0}' not included in test mode - {1}", attrib_name, ex.Message),LogLevel.Info);
								continue;
							}

							var attribute = attrib_entity.Attributes.FirstOrDefault(a => a.AttributeID == attribute_id);
							if (attribute != null)
							{
								var attributed_object = attribute.Value as ImportEntity;
								if (attributed_object != null)
									attributed_object.IncludedInTestMode = true;
							}
						}
					}
				}
			}
		}

		protected virtual void ApplyTestModeFiltering(ModelRoot import_model)
		{
			throw new NotImplementedException("Test Mode has not been overridden and implemented by this connector!");
		}

		protected bool EntityIsExcluded(ConnectorMappingEntityType x)
		{
			return _mapping_exclusions!=null && _mapping_exclusions.Any(e => e.mapping_entity_type == x);
		}
		#endregion

		public ILease GetLease()
		{
			return (ILease)GetLifetimeService();
		}

		/// <summary>
		/// Subclasses build the import model here; ExtractData wraps it with the version check,
		/// test-mode filtering and error handling.
		/// </summary>
		public abstract ModelRoot MyExtractData();


		public virtual bool SkipJobNamingRules()
		{
			return false;
		}

		public abstract ConnectorLicenseDetail GetLicenseDetail();
	}
}

/*
 * Exposes static entry points for associations, companies, connectors and HTML-to-PDF conversion
 * that do no work of their own. Each method packs its arguments into an object array, pairs it
 * with a Type array that mirrors its declared parameter list, and hands both to Executor.Run with
 * a target type-name string and a method-name string. Results come back untyped and are cast with
 * as, so a missing or mismatched result reaches callers as null rather than as a cast error. The
 * classes hold no fields or shared state, so the calls are independent and need no set order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Contracts.Data;
using Contracts.Databases;
using Contracts.ServiceContracts;
using System.Reflection;

namespace SynergyServerScripting.Entities {
	/// <summary>
	/// Static forwarding class whose methods all target the type string
	/// SynergyServer.Entities.Association; adding a method here means repeating the same pack,
	/// describe, run and wrap pattern with a matching name and signature.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class Association {
		/// <summary>
		/// Differs from the overload below only in the element type of assocs, so the Type array is
		/// the only thing in the call that tells the two signatures apart; the type and method
		/// strings are identical.
		/// </summary>
		public static void SetEntityAssociations(EntityID entity_id, EntityType type, List<AssociatedEntity> assocs, EntityID owner_id, IDatabase db) {
			try {
				// The order of this array must match the Type array on the next line one to one.
				// Swapping two entries would describe the signature correctly but pass values in
				// the wrong slots.
				object[] args = new object[] { entity_id, type, assocs, owner_id, db };
				// The Type array lists declared parameter types, not the runtime types of args, so
				// a caller passing a subclass or null is still described by these static types.
				// Nothing is returned, so any result from Run is discarded.
				Executor.Run("SynergyServer.Entities.Association", "SetEntityAssociations", new Type[] { typeof(EntityID), typeof(EntityType), typeof(List<AssociatedEntity>), typeof(EntityID), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				// Catches anything thrown during the call and rethrows a plain Exception whose
				// text is the fixed prefix plus ex.Message. Callers therefore cannot catch by the
				// original exception type, and no inner exception is attached.
				throw new Exception("Unable to run scripted method Association::SetEntityAssociations, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Accepts associations as (id, type, string) tuples instead of AssociatedEntity objects.
		/// It targets the same method-name string, and the List of Tuple entry in the Type array
		/// marks which signature is meant.
		/// </summary>
		public static void SetEntityAssociations(EntityID entity_id, EntityType type, List<Tuple<EntityID, EntityType, string>> assocs, EntityID owner_id, IDatabase db) {
			try {
				object[] args = new object[] { entity_id, type, assocs, owner_id, db };
				Executor.Run("SynergyServer.Entities.Association", "SetEntityAssociations", new Type[] { typeof(EntityID), typeof(EntityType), typeof(List<Tuple<EntityID, EntityType, string>>), typeof(EntityID), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::SetEntityAssociations, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Forwards the user_id alongside the entity, in contrast to GetAssociatedEntities, which
		/// takes no user. A result that is not a List of AssociatedEntity becomes null through the
		/// as cast.
		/// </summary>
		public static List<AssociatedEntity> GetAssociatedEntitiesAndPerformChecks(EntityID entity_id, EntityType type, EntityID user_id, IDatabase db) {
			try {
				object[] args = new object[] { entity_id, type, user_id, db };
				return Executor.Run("SynergyServer.Entities.Association", "GetAssociatedEntitiesAndPerformChecks", new Type[] { typeof(EntityID), typeof(EntityType), typeof(EntityID), typeof(IDatabase) }, args) as List<AssociatedEntity>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::GetAssociatedEntitiesAndPerformChecks, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Takes an expected_type and returns bare EntityIDs. Its three-argument sibling with the
		/// same name returns (id, type) tuples instead, so the two overloads differ in return shape
		/// as well as parameters.
		/// </summary>
		public static List<EntityID> GetAssociatedEntityIDs(EntityID entity_id, EntityType type, EntityType expected_type, IDatabase db) {
			try {
				object[] args = new object[] { entity_id, type, expected_type, db };
				return Executor.Run("SynergyServer.Entities.Association", "GetAssociatedEntityIDs", new Type[] { typeof(EntityID), typeof(EntityType), typeof(EntityType), typeof(IDatabase) }, args) as List<EntityID>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::GetAssociatedEntityIDs, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Takes a HashSet of ids rather than a single id. The Type array names HashSet exactly, so
		/// callers holding another collection must convert it before calling.
		/// </summary>
		public static List<EntityID> GetEntitiesWithAssociatedEntities(HashSet<EntityID> entity_ids, EntityType type, EntityType expected_type, IDatabase db) {
			try {
				object[] args = new object[] { entity_ids, type, expected_type, db };
				return Executor.Run("SynergyServer.Entities.Association", "GetEntitiesWithAssociatedEntities", new Type[] { typeof(HashSet<EntityID>), typeof(EntityType), typeof(EntityType), typeof(IDatabase) }, args) as List<EntityID>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::GetEntitiesWithAssociatedEntities, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Four-argument form with expected_type; the Type array here has four entries, which keeps
		/// it distinct from the three-argument overload further down.
		/// </summary>
		public static List<AssociatedEntity> GetAssociatedEntities(EntityID entity_id, EntityType type, EntityType expected_type, IDatabase db) {
			try {
				object[] args = new object[] { entity_id, type, expected_type, db };
				return Executor.Run("SynergyServer.Entities.Association", "GetAssociatedEntities", new Type[] { typeof(EntityID), typeof(EntityType), typeof(EntityType), typeof(IDatabase) }, args) as List<AssociatedEntity>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::GetAssociatedEntities, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Same method-name string as the overload above but with no expected_type, so both args
		/// and the Type array shrink to three entries.
		/// </summary>
		public static List<AssociatedEntity> GetAssociatedEntities(EntityID entity_id, EntityType type, IDatabase db) {
			try {
				object[] args = new object[] { entity_id, type, db };
				return Executor.Run("SynergyServer.Entities.Association", "GetAssociatedEntities", new Type[] { typeof(EntityID), typeof(EntityType), typeof(IDatabase) }, args) as List<AssociatedEntity>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::GetAssociatedEntities, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Returns a List of (EntityID, EntityType) tuples; if Run yields a List of EntityID
		/// instead, the as cast on this line gives null rather than failing.
		/// </summary>
		public static List<Tuple<EntityID, EntityType>> GetAssociatedEntityIDs(EntityID entity_id, EntityType type, IDatabase db) {
			try {
				object[] args = new object[] { entity_id, type, db };
				return Executor.Run("SynergyServer.Entities.Association", "GetAssociatedEntityIDs", new Type[] { typeof(EntityID), typeof(EntityType), typeof(IDatabase) }, args) as List<Tuple<EntityID, EntityType>>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Association::GetAssociatedEntityIDs, Error :-" + ex.Message);
			}
		}
	}
	/// <summary>
	/// Forwarding class for the SynergyServer.Entities.Company target; several of its members are
	/// overloads that differ only in parameter or collection types.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class Company {
		/// <summary>
		/// Takes only the database handle, so args and the Type array each have one element.
		/// </summary>
		public static List<AttributeInfo> GetAllUniqueCompanyAttributes(IDatabase db) {
			try {
				object[] args = new object[] { db };
				return Executor.Run("SynergyServer.Entities.Company", "GetAllUniqueCompanyAttributes", new Type[] { typeof(IDatabase) }, args) as List<AttributeInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetAllUniqueCompanyAttributes, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// The only Company method that also forwards an IClient. Its result is cast to a List of
		/// string, so any other result type reaches the caller as null.
		/// </summary>
		public static List<string> UpdateManagedDocuments(EntityID company_id, EntityID user_id, Dictionary<EntityID, AttributeInfo> attribs, IDatabase db, IClient client) {
			try {
				object[] args = new object[] { company_id, user_id, attribs, db, client };
				return Executor.Run("SynergyServer.Entities.Company", "UpdateManagedDocuments", new Type[] { typeof(EntityID), typeof(EntityID), typeof(Dictionary<EntityID, AttributeInfo>), typeof(IDatabase), typeof(IClient) }, args) as List<string>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::UpdateManagedDocuments, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// The bool retrieve_attributes is boxed into args and described as typeof(bool), so the
		/// flag travels by value alongside the id.
		/// </summary>
		public static CompanyInfo GetCompanyInfo(EntityID company_id, bool retrieve_attributes, IDatabase db) {
			try {
				object[] args = new object[] { company_id, retrieve_attributes, db };
				return Executor.Run("SynergyServer.Entities.Company", "GetCompanyInfo", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args) as CompanyInfo;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetCompanyInfo, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Returns the full list, whereas the overload below returns nothing and takes a
		/// CompanyGatherer. The Type array separates the two calls that share the name
		/// GetAllCompanies.
		/// </summary>
		public static List<CompanyInfo> GetAllCompanies(IDatabase db) {
			try {
				object[] args = new object[] { db };
				return Executor.Run("SynergyServer.Entities.Company", "GetAllCompanies", new Type[] { typeof(IDatabase) }, args) as List<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetAllCompanies, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Void form: any output must arrive through the gatherer object passed in, since the
		/// return value of Run is dropped.
		/// </summary>
		public static void GetAllCompanies(CompanyGatherer gatherer, IDatabase db) {
			try {
				object[] args = new object[] { gatherer, db };
				Executor.Run("SynergyServer.Entities.Company", "GetAllCompanies", new Type[] { typeof(CompanyGatherer), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetAllCompanies, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Passes the expression tree itself, not a compiled delegate. The Type array names
		/// Expression of Func of CompanyInfo, bool, so a plain Func would not match this signature.
		/// </summary>
		public static List<CompanyInfo> GetAllCompaniesWhere(Expression<Func<CompanyInfo, bool>> where_clause, IDatabase db) {
			try {
				object[] args = new object[] { where_clause, db };
				return Executor.Run("SynergyServer.Entities.Company", "GetAllCompaniesWhere", new Type[] { typeof(Expression<Func<CompanyInfo, bool>>), typeof(IDatabase) }, args) as List<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetAllCompaniesWhere, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Single-company create; the IEnumerable overload below shares the method name and returns
		/// a List instead of one CompanyInfo.
		/// </summary>
		public static CompanyInfo Create(CompanyInfo company, EntityID creator_user_id, IDatabase db) {
			try {
				object[] args = new object[] { company, creator_user_id, db };
				return Executor.Run("SynergyServer.Entities.Company", "Create", new Type[] { typeof(CompanyInfo), typeof(EntityID), typeof(IDatabase) }, args) as CompanyInfo;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Create, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Described to Run as IEnumerable of CompanyInfo even if the caller passes a List or
		/// array, because the Type array uses the declared parameter type.
		/// </summary>
		public static List<CompanyInfo> Create(IEnumerable<CompanyInfo> companies, EntityID creator_user_id, IDatabase db) {
			try {
				object[] args = new object[] { companies, creator_user_id, db };
				return Executor.Run("SynergyServer.Entities.Company", "Create", new Type[] { typeof(IEnumerable<CompanyInfo>), typeof(EntityID), typeof(IDatabase) }, args) as List<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Create, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Mirrors Create in shape: the same three parameters and the same return cast, differing
		/// only in the method-name string.
		/// </summary>
		public static CompanyInfo CreateOrUpdate(CompanyInfo company, EntityID creator_user_id, IDatabase db) {
			try {
				object[] args = new object[] { company, creator_user_id, db };
				return Executor.Run("SynergyServer.Entities.Company", "CreateOrUpdate", new Type[] { typeof(CompanyInfo), typeof(EntityID), typeof(IDatabase) }, args) as CompanyInfo;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::CreateOrUpdate, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Collection form of CreateOrUpdate; a null or non-List result becomes null through the as
		/// cast.
		/// </summary>
		public static List<CompanyInfo> CreateOrUpdate(IEnumerable<CompanyInfo> companies, EntityID creator_user_id, IDatabase db) {
			try {
				object[] args = new object[] { companies, creator_user_id, db };
				return Executor.Run("SynergyServer.Entities.Company", "CreateOrUpdate", new Type[] { typeof(IEnumerable<CompanyInfo>), typeof(EntityID), typeof(IDatabase) }, args) as List<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::CreateOrUpdate, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Void forward with two arguments; failures surface only as the wrapped Exception from the
		/// catch below.
		/// </summary>
		public static void Update(CompanyInfo company, IDatabase db) {
			try {
				object[] args = new object[] { company, db };
				Executor.Run("SynergyServer.Entities.Company", "Update", new Type[] { typeof(CompanyInfo), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Update, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Forwards the raw byte array as one argument described as typeof of byte array; the bytes
		/// are not inspected here.
		/// </summary>
		public static void SetLogoImage(EntityID company_id, byte[] image_bytes, IDatabase db) {
			try {
				object[] args = new object[] { company_id, image_bytes, db };
				Executor.Run("SynergyServer.Entities.Company", "SetLogoImage", new Type[] { typeof(EntityID), typeof(byte[]), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::SetLogoImage, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Casts the result to a byte array, so a null result or one of another type is returned to
		/// the caller as null.
		/// </summary>
		public static byte[] GetLogoImage(EntityID company_id, IDatabase db) {
			try {
				object[] args = new object[] { company_id, db };
				return Executor.Run("SynergyServer.Entities.Company", "GetLogoImage", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as byte[];
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetLogoImage, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Shortest of the three IndexCompany overloads: two entries in args, and no index_now flag
		/// is passed.
		/// </summary>
		public static void IndexCompany(EntityID company_id, IDatabase db) {
			try {
				object[] args = new object[] { company_id, db };
				Executor.Run("SynergyServer.Entities.Company", "IndexCompany", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::IndexCompany, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Adds the index_now bool between the id and the database, and the Type array order
		/// follows that placement.
		/// </summary>
		public static void IndexCompany(EntityID company_id, bool index_now, IDatabase db) {
			try {
				object[] args = new object[] { company_id, index_now, db };
				Executor.Run("SynergyServer.Entities.Company", "IndexCompany", new Type[] { typeof(EntityID), typeof(bool), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::IndexCompany, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Takes a CompanyInfo instead of an EntityID. The first entry of the Type array is the
		/// only difference from the overload above.
		/// </summary>
		public static void IndexCompany(CompanyInfo company_info, bool index_now, IDatabase db) {
			try {
				object[] args = new object[] { company_info, index_now, db };
				Executor.Run("SynergyServer.Entities.Company", "IndexCompany", new Type[] { typeof(CompanyInfo), typeof(bool), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::IndexCompany, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Forwards the SearchQuery object unchanged and casts the result to a List of CompanyInfo.
		/// </summary>
		public static List<CompanyInfo> SearchCompanies(SearchQuery query, IDatabase db) {
			try {
				object[] args = new object[] { query, db };
				return Executor.Run("SynergyServer.Entities.Company", "SearchCompanies", new Type[] { typeof(SearchQuery), typeof(IDatabase) }, args) as List<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::SearchCompanies, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Takes only the database handle and returns nothing.
		/// </summary>
		public static void ReIndexCompanies(IDatabase db) {
			try {
				object[] args = new object[] { db };
				Executor.Run("SynergyServer.Entities.Company", "ReIndexCompanies", new Type[] { typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::ReIndexCompanies, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Added and removed staff go as two separate sequences. Their order in args must stay
		/// added then removed to match the two identical IEnumerable entries in the Type array,
		/// since the types alone cannot catch a swap.
		/// </summary>
		public static void SetStaffContacts(EntityID company_id, IEnumerable<EntityID> added_staff, IEnumerable<EntityID> removed_staff, IDatabase db) {
			try {
				object[] args = new object[] { company_id, added_staff, removed_staff, db };
				Executor.Run("SynergyServer.Entities.Company", "SetStaffContacts", new Type[] { typeof(EntityID), typeof(IEnumerable<EntityID>), typeof(IEnumerable<EntityID>), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::SetStaffContacts, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Casts the result to IList rather than List, so any result implementing IList of
		/// CompanyInfo passes through.
		/// </summary>
		public static IList<CompanyInfo> GetCompaniesByAttributeValues(EntityID unique_attribute_id, AttributeType attribute_type, IEnumerable<string> unique_key_values, IDatabase db) {
			try {
				object[] args = new object[] { unique_attribute_id, attribute_type, unique_key_values, db };
				return Executor.Run("SynergyServer.Entities.Company", "GetCompaniesByAttributeValues", new Type[] { typeof(EntityID), typeof(AttributeType), typeof(IEnumerable<string>), typeof(IDatabase) }, args) as IList<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetCompaniesByAttributeValues, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Returns staff as ContactInfo, a different element type from the CompanyInfo used by most
		/// of this class.
		/// </summary>
		public static List<ContactInfo> GetStaffByCompany(EntityID company_id, IDatabase db) {
			try {
				object[] args = new object[] { company_id, db };
				return Executor.Run("SynergyServer.Entities.Company", "GetStaffByCompany", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as List<ContactInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::GetStaffByCompany, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Each tuple holds two EntityIDs. Per the method name these are a company and a contact,
		/// but their order within the tuple is set by the target and is not checked here.
		/// </summary>
		public static void DeleteByCompanyAndContact(IList<Tuple<EntityID, EntityID>> keys, IDatabase db) {
			try {
				object[] args = new object[] { keys, db };
				Executor.Run("SynergyServer.Entities.Company", "DeleteByCompanyAndContact", new Type[] { typeof(IList<Tuple<EntityID, EntityID>>), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::DeleteByCompanyAndContact, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// One-id lookup; the parameterless overload below returns every company as an IEnumerable.
		/// </summary>
		public static CompanyInfo Get(EntityID id, IDatabase db) {
			try {
				object[] args = new object[] { id, db };
				return Executor.Run("SynergyServer.Entities.Company", "Get", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as CompanyInfo;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Get, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Single-object delete; the List overload further down shares the name and differs only in
		/// the Type array.
		/// </summary>
		public static void Delete(CompanyInfo company_info, IDatabase db) {
			try {
				object[] args = new object[] { company_info, db };
				Executor.Run("SynergyServer.Entities.Company", "Delete", new Type[] { typeof(CompanyInfo), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Delete, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Casts to IEnumerable, so a List or array result is accepted as is.
		/// </summary>
		public static IEnumerable<CompanyInfo> Get(IDatabase db) {
			try {
				object[] args = new object[] { db };
				return Executor.Run("SynergyServer.Entities.Company", "Get", new Type[] { typeof(IDatabase) }, args) as IEnumerable<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Get, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Sends a List and expects a List back; a result of any other type yields null.
		/// </summary>
		public static List<CompanyInfo> Save(List<CompanyInfo> companies, IDatabase db) {
			try {
				object[] args = new object[] { companies, db };
				return Executor.Run("SynergyServer.Entities.Company", "Save", new Type[] { typeof(List<CompanyInfo>), typeof(IDatabase) }, args) as List<CompanyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Save, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// List form of Delete; the parameter keeps the singular name company_info even though it
		/// holds a list.
		/// </summary>
		public static void Delete(List<CompanyInfo> company_info, IDatabase db) {
			try {
				object[] args = new object[] { company_info, db };
				Executor.Run("SynergyServer.Entities.Company", "Delete", new Type[] { typeof(List<CompanyInfo>), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::Delete, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Passes both the attribute definition and its value with the company id, four arguments
		/// in total.
		/// </summary>
		public static void SetCompanyAttribute(EntityID company_id, AttributeInfo info, AttributeValue value, IDatabase db) {
			try {
				object[] args = new object[] { company_id, info, value, db };
				Executor.Run("SynergyServer.Entities.Company", "SetCompanyAttribute", new Type[] { typeof(EntityID), typeof(AttributeInfo), typeof(AttributeValue), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Company::SetCompanyAttribute, Error :-" + ex.Message);
			}
		}
	}
	/// <summary>
	/// Forwarding class for the SynergyServer.Entities.Connector target.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class Connector {
		/// <summary>
		/// Unlike the Company methods, the database handle comes first here and the filter second,
		/// and both args and the Type array follow that order.
		/// </summary>
		public static List<ConnectorInfo> GetConfiguredConnectors(IDatabase db, Expression<Func<ConnectorInfo, bool>> where_clause) {
			try {
				object[] args = new object[] { db, where_clause };
				return Executor.Run("SynergyServer.Entities.Connector", "GetConfiguredConnectors", new Type[] { typeof(IDatabase), typeof(Expression<Func<ConnectorInfo, bool>>) }, args) as List<ConnectorInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::GetConfiguredConnectors, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Same signature and argument order as GetConfiguredConnectors; only the method-name
		/// string differs.
		/// </summary>
		public static List<ConnectorInfo> GetConfiguredConnectorsBasic(IDatabase db, Expression<Func<ConnectorInfo, bool>> where_clause) {
			try {
				object[] args = new object[] { db, where_clause };
				return Executor.Run("SynergyServer.Entities.Connector", "GetConfiguredConnectorsBasic", new Type[] { typeof(IDatabase), typeof(Expression<Func<ConnectorInfo, bool>>) }, args) as List<ConnectorInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::GetConfiguredConnectorsBasic, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Single-connector save that returns a ConnectorInfo; the IList overload below returns an
		/// IList.
		/// </summary>
		public static ConnectorInfo Save(ConnectorInfo connector, IDatabase db) {
			try {
				object[] args = new object[] { connector, db };
				return Executor.Run("SynergyServer.Entities.Connector", "Save", new Type[] { typeof(ConnectorInfo), typeof(IDatabase) }, args) as ConnectorInfo;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::Save, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Described with typeof IList, so the signature names the interface rather than a concrete
		/// list type.
		/// </summary>
		public static IList<ConnectorInfo> Save(IList<ConnectorInfo> connectors, IDatabase db) {
			try {
				object[] args = new object[] { connectors, db };
				return Executor.Run("SynergyServer.Entities.Connector", "Save", new Type[] { typeof(IList<ConnectorInfo>), typeof(IDatabase) }, args) as IList<ConnectorInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::Save, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Lookup by id; a result that is not a ConnectorInfo comes back as null.
		/// </summary>
		public static ConnectorInfo Get(EntityID connector_id, IDatabase db) {
			try {
				object[] args = new object[] { connector_id, db };
				return Executor.Run("SynergyServer.Entities.Connector", "Get", new Type[] { typeof(EntityID), typeof(IDatabase) }, args) as ConnectorInfo;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::Get, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Database-only overload of Get, kept distinct from the id form by its one-entry Type
		/// array.
		/// </summary>
		public static IEnumerable<ConnectorInfo> Get(IDatabase db) {
			try {
				object[] args = new object[] { db };
				return Executor.Run("SynergyServer.Entities.Connector", "Get", new Type[] { typeof(IDatabase) }, args) as IEnumerable<ConnectorInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::Get, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Void forward of the connector object; any effect is visible only through that object or
		/// the database.
		/// </summary>
		public static void Refresh(ConnectorInfo connector, IDatabase db) {
			try {
				object[] args = new object[] { connector, db };
				Executor.Run("SynergyServer.Entities.Connector", "Refresh", new Type[] { typeof(ConnectorInfo), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::Refresh, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Returns ConnectorAssemblyInfo entries, a type used nowhere else in this class.
		/// </summary>
		public static List<ConnectorAssemblyInfo> GetConnectorAssemblies(IDatabase db) {
			try {
				object[] args = new object[] { db };
				return Executor.Run("SynergyServer.Entities.Connector", "GetConnectorAssemblies", new Type[] { typeof(IDatabase) }, args) as List<ConnectorAssemblyInfo>;
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::GetConnectorAssemblies, Error :-" + ex.Message);
			}
		}
		/// <summary>
		/// Forwards one ConnectorConfigInfo and returns nothing.
		/// </summary>
		public static void UpdateConnectorConfig(ConnectorConfigInfo config_setting, IDatabase db) {
			try {
				object[] args = new object[] { config_setting, db };
				Executor.Run("SynergyServer.Entities.Connector", "UpdateConnectorConfig", new Type[] { typeof(ConnectorConfigInfo), typeof(IDatabase) }, args);
			} catch (Exception ex) {
				throw new Exception("Unable to run scripted method Connector::UpdateConnectorConfig, Error :-" + ex.Message);
			}
		}
	}
	/// <summary>
	/// Forwarding class for the SynergyServer.Entities.Converter target; its one method takes no
	/// database handle.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public static class Converter {
		/// <summary>
		/// Both arguments are plain strings, so args and the Type array each hold two string
		/// entries with input first and output second.
		/// </summary>
		public static void ConvertHTMLToPDF(string html_in, string pdf_out) {
			try {
				object[] args = new object[] {
					html_in, pdf_out
				};
				// No result is read back from Run, so the caller learns of a failure only through
				// the wrapped exception.
				Executor.Run("SynergyServer.Entities.Converter", "ConvertHTMLToPDF", new Type[] {
				typeof(string), typeof(string)
			}, args);
			} catch (Exception ex) {
				// Wraps errors the same way as the other classes, using the
				// Converter::ConvertHTMLToPDF prefix.
				throw new Exception("Unable to run scripted method Converter::ConvertHTMLToPDF, Error :-" + ex.Message);
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Contracts.Databases;
using Contracts.Data;

namespace SynergyServerScripting.Entities
{
    /// <summary>
    /// Each member forwards to the method of the same name on SynergyServer.Entities.CADLayout
    /// through Executor.Run and adds no logic of its own.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class CADLayout
    { 
        /// <summary>
        /// This method will remove all cad layouts from a CAD file.
        /// </summary>
        /// <param name="file_id">File id for the layout to be attached to</param>
        /// <param name="db">Database connection to use</param>
        public static void PurgeFileLayouts(EntityID file_id, IDatabase db)
        {
            try
            {
                // Arguments are positional and must follow the order of the Type array below, not
                // the parameter names.
                object[] args = new object[] { file_id, db};
                // The target is found by type and method name at run time, so renaming either one
                // breaks this call without a compile error. The Type array selects the overload
                // and must match args entry for entry.
                Executor.Run("SynergyServer.Entities.CADLayout", "PurgeFileLayouts", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown inside the scripted method, reaches the caller
                // as a plain Exception holding only the inner message. The original exception type
                // and stack trace are not attached.
                throw new Exception("Unable to run scripted method CADLayout::PurgeFileLayouts, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Creates a new layout for the specified file change id
        /// </summary>
        /// <param name="file_change_id">File changeid to attach the layout to</param>
        /// <param name="name">Layout name</param>
        /// <param name="order">The order of the layout within the file</param>
        /// <param name="inherit_empty">If this layout has an empty drawing it will inherit its objects from the previous version</param>
        /// <param name="owner_id">Onwer of the layout</param>
        /// <param name="db">Database connection to use</param>
        /// <returns>The newly created layout id</returns>
        public static EntityID CreateLayout(EntityID file_change_id, String name, Int32 order, Boolean inherit_empty, EntityID owner_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { file_change_id, name, order, inherit_empty, owner_id, db};
                // The as cast gives null instead of throwing when the scripted method returns null
                // or something other than an EntityID, so callers must check the result.
                return Executor.Run("SynergyServer.Entities.CADLayout", "CreateLayout", new Type[] { typeof(EntityID), typeof(String), typeof(Int32), typeof(Boolean), typeof(EntityID), typeof(IDatabase) }, args) as EntityID;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::CreateLayout, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes a layout
        /// </summary>
        /// <param name="layout_id"></param>
        /// <param name="db"></param>
        public static void DeleteLayout(EntityID layout_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { layout_id, db};
                Executor.Run("SynergyServer.Entities.CADLayout", "DeleteLayout", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::DeleteLayout, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Copy the layouts from one version to another.
        /// </summary>
        /// <param name="from_change_id">For each layout in this version copy into the to_version for all non empty layouts</param>
        /// <param name="to_change_id">The version to copy the layouts into</param>
        /// <param name="user_id">The user that is performing this operation</param>
        /// <param name="db">Database connection to use</param>
        public static void CopyFileChangeLayouts(EntityID from_change_id, EntityID to_change_id, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { from_change_id, to_change_id, user_id, db};
                Executor.Run("SynergyServer.Entities.CADLayout", "CopyFileChangeLayouts", new Type[] { typeof(EntityID), typeof(EntityID), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::CopyFileChangeLayouts, Error :-" + ex.Message);
            }
        }
        
        /// <summary>
        /// Assign attributes to a layout
        /// </summary>
        /// <param name="layout_id">New layout</param>
        /// <param name="attribs">New layoutattribute information</param>
        /// <param name="db">Database connection to use</param>
        public static void SetLayoutAttributes(EntityID layout_id, List<AttributeInfo> attribs, IDatabase db)
        {
            try
            {
                object[] args = new object[] { layout_id, attribs, db};
                Executor.Run("SynergyServer.Entities.CADLayout", "SetLayoutAttributes", new Type[] { typeof(EntityID), typeof(List<AttributeInfo>), typeof(IDatabase) }, args);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::SetLayoutAttributes, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Gets a cad file's cad layout for the version
        /// </summary>
        /// <param name="file_id">The cad file</param>
        /// <param name="version">The version to get the layouts for</param>
        /// <param name="include_attribs">Return layout attributes</param>
        /// <param name="db">Database connection to use</param>
        /// <returns>The a list of the layout data</returns>
        public static List<CADLayoutInfo> GetCADLayouts(EntityID file_id, Int32 version, Boolean include_attribs, IDatabase db)
        {
            try
            {
                object[] args = new object[] { file_id, version, include_attribs, db};
                // As with CreateLayout, a null or differently typed result comes back as null
                // rather than as an empty list.
                return Executor.Run("SynergyServer.Entities.CADLayout", "GetCADLayouts", new Type[] { typeof(EntityID), typeof(Int32), typeof(Boolean), typeof(IDatabase) }, args) as List<CADLayoutInfo>;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::GetCADLayouts, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Gets the cad layout information for a specific version
        /// </summary>
        /// <param name="file_change_id">File change id</param>
        /// <param name="include_attribs">Include the layout attributes</param>
        /// <param name="db">Database connection to use</param>
        /// <returns>The layouts</returns>
        public static List<CADLayoutInfo> GetCADLayouts(EntityID file_change_id, Boolean include_attribs, IDatabase db)
        {
            try
            {
                object[] args = new object[] { file_change_id, include_attribs, db};
                // Only its Type array, which has no Int32 entry, tells this overload apart from
                // the version-based one above.
                return Executor.Run("SynergyServer.Entities.CADLayout", "GetCADLayouts", new Type[] { typeof(EntityID), typeof(Boolean), typeof(IDatabase) }, args) as List<CADLayoutInfo>;
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::GetCADLayouts, Error :-" + ex.Message);
            }
        }

        /// <summary>
        /// Set file change cad layouts information
        /// </summary>
        /// <param name="change_id">File change id</param>
        /// <param name="cad_layouts">Cad layout array</param>
        /// <param name="user_id">User updating the layouts</param>
        /// <param name="db">Database connection to use</param>
        public static void SetFileChangeLayouts(EntityID change_id, List<CADLayoutInfo> cad_layouts, EntityID user_id, IDatabase db)
        {
            try
            {
                object[] args = new object[] { change_id,cad_layouts, user_id, db};
                Executor.Run("SynergyServer.Entities.CADLayout", "SetFileChangeLayouts", new Type[] { typeof(EntityID), typeof(List<CADLayoutInfo>), typeof(EntityID), typeof(IDatabase) }, args);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to run scripted method CADLayout::SetFileChangeLayouts, Error :-" + ex.Message);
            }
        }
    }

}

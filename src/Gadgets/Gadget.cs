/*
 * Abstract base for a gadget. Subclasses supply a name, a description, a category, their script
 * inputs and a Generate method that fills GadgetData for a project and user. Virtual properties
 * give layout defaults that subclasses may override. GetInfo gathers all of these into one
 * GadgetInfo, calling GetScriptInputs with the caller's database.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;
using Contracts;

namespace SynergyServerScripting.Gadgets
{
    public abstract class Gadget
    {
        #region Members

        public Guid ID { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// The guid is set only here; the setter is private, so ID keeps this value for the
        /// object's lifetime and GetInfo reports it as id.
        /// </summary>
        public Gadget(Guid guid)
        {
            this.ID = guid;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// The default size is 522 by 522 pixels. GetInfo reports it unless a subclass overrides
        /// these properties.
        /// </summary>
        public virtual int DefaultWidth
        {
            get
            {
                return 522;
            }
        }

        public virtual int DefaultHeight
        {
            get
            {
                return 522;
            }
        }

        public virtual bool AllowUserSizing
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsGlobal
        {
            get
            {
                return false;
            }
        }

        public virtual bool ShowHeader
        {
            get
            {
                return true;
            }
        }

        public virtual bool UseMaxHeight
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a success flag and hands the result back through the out parameter. The inputs
        /// are keyed by string.
        /// </summary>
        public abstract Boolean Generate(EntityID project_id, Dictionary<String, ScriptInput> inputs, EntityID user_id, IDatabase db, out GadgetData data);

        protected abstract List<ScriptInput> GetScriptInputs(IDatabase db);

        public abstract String Name { get; }
        public abstract String Description { get; }
        public abstract String Category { get; }

        /// <summary>
        /// GetScriptInputs runs on every call, so the inputs are rebuilt each time rather than
        /// cached. UseMaxHeight is reported as height_is_max.
        /// </summary>
        public GadgetInfo GetInfo(IDatabase db)
        {
            return new GadgetInfo() { id = this.ID, inputs = this.GetScriptInputs(db), name = this.Name, description = this.Description, category = this.Category, allow_user_sizing = this.AllowUserSizing, default_height = this.DefaultHeight, default_width = this.DefaultWidth, is_global = this.IsGlobal, show_header = this.ShowHeader, height_is_max = this.UseMaxHeight };
        }
        #endregion
    }
}

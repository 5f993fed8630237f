/*
 * Extends XElement with lookups driven by an XPath. Each selects the first matching descendant
 * element and returns default(T) when there is none. Otherwise it uses the element's text either
 * as a typed value or as a key for finding an import entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;
using Contracts.Data;
using Contracts.Data.ImportModel;

namespace SynergyServerScripting.Connectors
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class XElementExtensions
    {
        public static T GetValue<T>(this XElement elem, string element_path)
        {
            var sub_elem = elem.XPathSelectElement(element_path);
            if (sub_elem == null)
            {
                return default(T);
            }

            return GenericParse<T>(sub_elem.Value);

        }        

		public static T GetEntityByAttribute<T>(this XElement elem, string entity_id_path, IList<T> entity_list, EntityID attrib_id)
			where T : AttributedImportEntity
		{
			var part_elem = elem.XPathSelectElement(entity_id_path);

			if (part_elem == null)
			{
				return default(T);
			}

			string unique_id = part_elem.Value ;

			// Matches entities holding attribute attrib_id whose value's string form equals the
			// element text; SingleOrDefault throws if more than one entity matches.
			var entity = entity_list.SingleOrDefault(e => e.Attributes.Any(a => a.AttributeID == attrib_id && a.Value.ToString() == unique_id));
			return entity;
		}

		public static T GetEntityFromDict<T>(this XElement elem, string entity_id_path, IDictionary<string,T> entity_dict)
			where T : AttributedImportEntity
		{
			var part_elem = elem.XPathSelectElement(entity_id_path);

			if (part_elem == null)
			{
				return default(T);
			}

			string unique_id = part_elem.Value;

			// A missing key returns default(T) instead of throwing.
			if(entity_dict.ContainsKey(unique_id))
			{
				return entity_dict[unique_id];
			}
			return default(T);
		}

		public static T GetEntityByExpression<T>(this XElement elem, string entity_id_path, IList<T> entity_list, Expression<Func<T, string>> match_field)
				where T : ImportEntity
		{
			var part_elem = elem.XPathSelectElement(entity_id_path);

			if (part_elem == null)
			{
				return default(T);
			}

			string matching_field = part_elem.Value;
			// Returns the first entity whose selected field equals the element text exactly; the
			// expression is compiled again for each entity compared.
			var entity = entity_list.FirstOrDefault(e => match_field.Compile().Invoke(e) == matching_field);

			return entity;
		}

		private static T GenericParse<T>(string value)
        {
            // DateTime is parsed with the current culture's format, and values without a zone are
            // treated as local time.
            if (typeof (T) == typeof(DateTime))
            {
                return (T) (object) DateTime.Parse(value, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat, System.Globalization.DateTimeStyles.AssumeLocal);
            }

            // We want to convert the values Yes/No into True/False.
            if (typeof (T) == typeof(bool) || typeof(T) == typeof (bool?))
            {
                // Only exact "Yes" and "No" are rewritten, e.g. "Yes" becomes "true" before
                // conversion, while "yes" is passed on unchanged.
                if (value == "Yes")
                {
                    value = "true";
                }

                if (value == "No")
                {
                    value = "false";
                }
                
            }

            // All other types, and booleans after the rewrite, go through the type's
            // TypeDescriptor converter.
            return (T) TypeDescriptor.GetConverter(typeof (T)).ConvertFromString(value);

        }

    }
}

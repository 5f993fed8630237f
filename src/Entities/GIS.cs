/*
 * Wraps geocoding calls on SynergyServer.Entities.GeocodedAddress, each routed through
 * Executor.Run with a method name, a parameter Type array and an argument array in matching order.
 * The two GetGeoCode overloads differ only in the by-ref bool at the end of the Type array.
 * InsertGeocode sends data and returns nothing. The other methods convert their result with as, so
 * a mismatched or null result yields null. Every failure is rethrown as a plain Exception naming
 * GeocodedAddress and the method.
 */
using Contracts;
using Contracts.Data;
using Contracts.Databases;
using System;
using System.Reflection;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class GIS
    {
        public static GeocodedAddress GetGeoCode(string address, IDatabase db)
        {
            try
            {
                object[] args = { address, db };
                object retval = Executor.Run("SynergyServer.Entities.GeocodedAddress", "GetGeoCode", new Type[] { typeof(string), typeof(IDatabase) }, args);
                return retval as GeocodedAddress;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method GeocodedAddress::GetGeoCode, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// already_failed is taken from the argument array after the call, not from the return
        /// value.
        /// </summary>
        public static GeocodedAddress GetGeoCode(string address, IDatabase db, out bool already_failed)
        {
            try
            {
                // The third slot starts as null and stands for the out bool, because the code
                // reads args[2] back after the call and relies on Executor.Run writing the by-ref
                // result into this same array.
                object[] args = { address, db, null };
                // MakeByRefType yields bool&, and that is the only difference from the Type array
                // in the two-parameter GetGeoCode above.
                object retval = Executor.Run("SynergyServer.Entities.GeocodedAddress", "GetGeoCode", new Type[] { typeof(string), typeof(IDatabase), typeof(bool).MakeByRefType() }, args);
                // This is an unboxing step: if args[2] is still null it throws
                // NullReferenceException, which the catch below turns into the wrapped Exception,
                // and already_failed is then never seen by the caller.
                already_failed = (bool)args[2];
                return retval as GeocodedAddress;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method GeocodedAddress::GetGeoCode, Error :-" + e.Message);
            }
        }

        /// <summary>
        /// is_manual is forwarded as the third argument, and the caller gets nothing back from the
        /// call.
        /// </summary>
        public static void InsertGeocode(GeocodedAddress geocoded_address, IDatabase db, bool is_manual)
        {
            try
            {
                object[] args = { geocoded_address, db, is_manual };
                object retval = Executor.Run("SynergyServer.Entities.GeocodedAddress", "InsertGeocode", new Type[] { typeof(GeocodedAddress), typeof(IDatabase), typeof(bool) }, args);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method GeocodedAddress::InsertGeocode, Error :-" + e.Message);
            }
        }


        /// <summary>
        /// Takes an attribute value EntityID instead of an address string, and otherwise follows
        /// the same pattern, with null returned for any result that is not a GeocodedAddress.
        /// </summary>
        public static GeocodedAddress GetAddressAttributeGeoCode(EntityID attrib_value_id, IDatabase db)
        {
            try
            {
                object[] args = { attrib_value_id, db };
                object retval = Executor.Run("SynergyServer.Entities.GeocodedAddress", "GetAddressAttributeGeoCode", new Type[] { typeof(EntityID), typeof(IDatabase) }, args);
                return retval as GeocodedAddress;
            }
            catch (Exception e)
            {
                throw new Exception("Unable to run scripted method GeocodedAddress::GetAddressAttributeGeoCode, Error :-" + e.Message);
            }
        }

    }
}

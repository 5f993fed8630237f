/*
 * Forwards note operations to the type named "SynergyServer.Entities.Note" via Executor.Run:
 * reading a note's message or header, listing headers over a date range, adding a note, and saving
 * a project note. Each wrapper copies its arguments in order into an object array, builds a
 * matching Type array, and converts the result with as. Exceptions are rewrapped with the method
 * name and the original message.
 */
using System.Reflection;
using System.Collections.Generic;
using System;

namespace SynergyServerScripting.Entities
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class Note
    {
        /// <summary>
        /// Returns null if Executor.Run yields anything other than a string, because the result is
        /// converted with as.
        /// </summary>
        public static string GetNoteMessage(Contracts.Data.NoteTarget type, Contracts.Data.EntityID note_id, Contracts.Databases.IDatabase db)
        {
            try
            {
                object[] parameters = new object[3];
                parameters[0] = type;
                parameters[1] = note_id;
                parameters[2] = db;

                return Executor.Run("SynergyServer.Entities.Note", "GetNoteMessage", new Type[] { typeof(Contracts.Data.NoteTarget), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as string;
            }
            catch (Exception e)
            {
                // The new exception keeps only e.Message; the caught exception's type and stack
                // trace are not attached.
                throw new Exception("Unable to run scripted method Note::GetNoteMessage, Error :-" + e.Message);
            }
        }

        public static Contracts.Data.NoteHeader GetNoteHeader(Contracts.Data.NoteTarget type, Contracts.Data.EntityID note_id, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[3];
				parameters[0] = type;
				parameters[1] = note_id;
				parameters[2] = db;
				
				return Executor.Run("SynergyServer.Entities.Note", "GetNoteHeader", new Type[]{ typeof(Contracts.Data.NoteTarget), typeof(Contracts.Data.EntityID), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.NoteHeader;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Note::GetNoteHeader, Error :-" + e.Message);
			}
        }

		/// <summary>
		/// from_date and to_date are both DateTime and sit in slots 2 and 3. Swapping them would
		/// still satisfy the Type array, so their order is fixed only by this code.
		/// </summary>
		public static List<Contracts.Data.NoteHeader> GetNoteHeaders(Contracts.Data.NoteTarget type, Contracts.Data.EntityID source_id, DateTime from_date, DateTime to_date, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[5];
				parameters[0] = type;
				parameters[1] = source_id;
				parameters[2] = from_date;
				parameters[3] = to_date;
				parameters[4] = db;
				
				return Executor.Run("SynergyServer.Entities.Note", "GetNoteHeaders", new Type[]{ typeof(Contracts.Data.NoteTarget), typeof(Contracts.Data.EntityID), typeof(DateTime), typeof(DateTime), typeof(Contracts.Databases.IDatabase) }, parameters) as List<Contracts.Data.NoteHeader>;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Note::GetNoteHeaders, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// AddNote passes the ServerID first and the notifications list as one argument. It returns
        /// a NoteHeader, or null if the returned object has another type.
        /// </summary>
        public static Contracts.Data.NoteHeader AddNote(Contracts.Data.ServerID server_id, Contracts.Data.NoteInfo note, List<Contracts.Data.EntityID> notifications, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[4];
				parameters[0] = server_id;
				parameters[1] = note;
				parameters[2] = notifications;
				parameters[3] = db;
				
				return Executor.Run("SynergyServer.Entities.Note", "AddNote", new Type[]{ typeof(Contracts.Data.ServerID), typeof(Contracts.Data.NoteInfo), typeof(List<Contracts.Data.EntityID>), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.NoteHeader;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Note::AddNote, Error :-" + e.Message);
			}
        }

        /// <summary>
        /// The value returned is the object Executor.Run yields, not necessarily the note passed
        /// in, or null if it is not a ProjectNoteInfo.
        /// </summary>
        public static Contracts.Data.ProjectNoteInfo Save(Contracts.Data.ProjectNoteInfo note, Contracts.Databases.IDatabase db)
        {
			try
			{
				object[] parameters = new object[2];
				parameters[0] = note;
				parameters[1] = db;
				
				return Executor.Run("SynergyServer.Entities.Note", "Save", new Type[]{ typeof(Contracts.Data.ProjectNoteInfo), typeof(Contracts.Databases.IDatabase) }, parameters) as Contracts.Data.ProjectNoteInfo;
			}
			catch (Exception e)
			{
				throw new Exception("Unable to run scripted method Note::Save, Error :-" + e.Message);
			}
        }
    }
}

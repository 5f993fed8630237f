using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting.Services
{
	///<summary>
	/// For getting specified attributes
	///</summary>
	public interface IAttributeService
	{
		///<summary>
		/// Gets the attribute name of the list of attribute ids passed in.
		///</summary>
		List<Tuple<EntityID, string>> GetAttributeNames(List<EntityID> ids, IDatabase db);
	}
}

/*
 * Script hook that receives a GUID token, folder and contact IDs, file details and the database,
 * and returns an OperationResponse.
 */
using System;
using System.Collections.Generic;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;

namespace SynergyServerScripting
{
    public interface IWebDropEventScript
    {
		OperationResponse OnAfterFileDrop(Guid token, EntityID folder_id, List<FileInfo> files, EntityID contact_id, IDatabase db);
    }
}

/*
 * Contract for anything identified for licensing by a GUID.
 */
using System;

namespace SynergyServerScripting
{
    public interface ILicenseable
    {
        Guid GetGuid();
    }
}

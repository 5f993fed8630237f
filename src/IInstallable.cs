/*
 * Contract for code that can be installed and upgraded, with each call given a user ID and a
 * database.
 */
using Contracts.Data;
using Contracts.Databases;

namespace SynergyServerScripting
{
    public interface IInstallable
    {
        void Install(EntityID user_id, IDatabase db);
        void Upgrade(EntityID user_id, IDatabase db);
    }
}

/*
 * Contract for a type that exposes a single read-only category string.
 */
namespace SynergyServerScripting
{
	public interface IReportCategoriser
	{
		string Category { get; }
	}
}

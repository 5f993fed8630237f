/*
 * Validates string-keyed ScriptInput values, returning an error string through out.
 */
using System.Collections.Generic;
using Contracts.Data;

namespace SynergyServerScripting
{
    public interface IReportInputValidate
    {
        bool Validate(Dictionary<string, ScriptInput> inputs, out string error);
    }
}

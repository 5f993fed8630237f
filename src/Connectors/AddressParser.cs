using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using Contracts.Data;

namespace SynergyServerScripting.Connectors
{
    /// <summary>
    /// Static interface to handle AddressParser and its variations through out Synergy
    /// </summary>
    public static class AddressParser
    {
        /// <summary>
        /// Shared by every call that passes no list of its own. It is filled once under _lock and
        /// then read without locking.
        /// </summary>
        private static List<Locality> _known_localities; // The list of known localities
        private static readonly object _lock = new object();  // Lock to be used during the initialization of localities

        /// <summary>
        /// Parses the loqate address string into a valid synergy address
        /// </summary>
        /// <param name="original_address">The address that needs to be parsed</param>
        /// <param name="known_localities">The list of known localities to use as reference when assessing localities. Default is null</param>
        /// <returns>The synergy address</returns>
        public static Address ParseAddress(string original_address, List<Locality> known_localities = null)
        {
            // A caller-supplied list skips both the cache and the lock. If LoadLocality throws,
            // the cache stays null and the next call tries again.
            if (known_localities == null)
            {
                lock (_lock)
                {
                    if (_known_localities == null)
                    {
                        _known_localities = LoadLocality();
                    }
                }

                known_localities = _known_localities;
            }

            Address synergy_address = new Address();

            // Get all the address components by splitting it first by comma and newline and then by whitespace
            // The reason behind doing this is to get a list of possible combinations for locality, state name, state name abbreviation and postcode so 
            // that we can match it to account for the edge cases
            LinkedList<string> address_components = new LinkedList<string>(BreakDownAddress(original_address));

            using (CancellationTokenSource cts = new CancellationTokenSource())
            {
                // Each component is searched by its own task. Source idx is linked to source
                // idx-1, so cancelling one cancels every later component but none earlier. With
                // four components, a match on the second stops the third and fourth while the
                // first keeps searching.
                int components_count = address_components.Count;
                Task<Locality>[] tasks = new Task<Locality>[components_count];
                CancellationTokenSource[] sources = new CancellationTokenSource[components_count]; // Each source is linked to the previous component's one

                // Iterate through each components in the list and try to see if it matches the localities
                LinkedListNode<string> current_node = address_components.First;
                for (int idx = 0; idx < components_count; ++idx)
                {
                    LinkedListNode<string> local_current_node = current_node;
                    // Source 0 is cts, which the using block disposes. Only the linked sources are
                    // disposed below.
                    CancellationTokenSource local_cts = sources[idx] = idx == 0 ? cts : CancellationTokenSource.CreateLinkedTokenSource(sources[idx - 1].Token);
                    tasks[idx] = System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        return GetLocality(local_current_node, known_localities, local_cts.Token);
                    }).ContinueWith((l) =>
                    {
                        if (l.Result != null)
                        {
                            // A match stops the search on the later components only, so the first matching component wins
                            local_cts.Cancel();
                        }

                        return l.Result;
                    });

                    current_node = current_node.Next;
                }

                // The sources must outlive every task because the tasks read their tokens. An
                // exception thrown inside GetLocality surfaces here as an AggregateException.
                System.Threading.Tasks.Task.WaitAll(tasks);
                foreach (CancellationTokenSource linked_cts in sources.Skip(1))
                {
                    linked_cts.Dispose();
                }

                // Finds where the result has been successfully parsed
                int success_idx = Array.FindIndex(tasks, t => t.Result != null);
                if (success_idx >= 0)
                {
                    Locality locality = tasks[success_idx].Result;

                    // Cut off the state and the remainder string
                    string original_address_without_state = original_address;
                    // When the state text contains the locality name, the LastIndexOf on the
                    // locality name below would land inside the state. The state is cut out first.
                    // For example, with locality "Clare" and state "Clare County", "Clare County"
                    // is removed first. GetLocality puts the matched state text, abbreviated or
                    // full, into StateName.
                    if (!string.IsNullOrWhiteSpace(locality.StateName) && locality.StateName.IndexOf(locality.LocalityName, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        // Remove the state name located in the original address if it overlaps with the locality name
                        int state_name_index = original_address.LastIndexOf(locality.StateName);
                        if (state_name_index >= 0)
                        {
                            original_address_without_state = original_address.Remove(state_name_index, locality.StateName.Length);
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(locality.StateNameAbbr) && locality.StateNameAbbr.IndexOf(locality.LocalityName, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        // Remove the state name abbreviation located in the original address if it overlaps with the locality name
                        int state_name_abbr_index = original_address.LastIndexOf(locality.StateNameAbbr);
                        if (state_name_abbr_index >= 0)
                        {
                            original_address_without_state = original_address.Remove(state_name_abbr_index, locality.StateNameAbbr.Length);
                        }
                    }

                    // Remove the locality and what is after it located in the original address 
                    original_address_without_state = original_address_without_state.Substring(0, original_address_without_state.LastIndexOf(locality.LocalityName)).TrimEnd(' ', ',');

                    // If after those edits we still have a remaining string then the first line is address1 and the rest is address2
                    if (!string.IsNullOrWhiteSpace(original_address_without_state))
                    {
                        // The first non-empty line becomes address1. The remaining lines are
                        // trimmed and joined with ", " into address2. For example, "Unit 4\n12
                        // Main St\nRear" gives address1 "Unit 4" and address2 "12 Main St, Rear".
                        string[] address_parts = original_address_without_state.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                        synergy_address.address1 = address_parts[0];
                        for (int i = 1; i < address_parts.Length; i++)
                        {
                            if (string.IsNullOrWhiteSpace(synergy_address.address2))
                            {
                                synergy_address.address2 = address_parts[i].Trim(' ');
                            }
                            else
                            {
                                synergy_address.address2 = synergy_address.address2 + ", " + address_parts[i].Trim(' ');
                            }
                        }
                    }

                    // These values are taken from the input text, not the list entry, so they keep
                    // the input's casing. Fields left null are filled from the defaults below.
                    synergy_address.suburb = locality.LocalityName;
                    synergy_address.state = locality.StateName;
                    synergy_address.country = locality.Country;

                    if (!string.IsNullOrWhiteSpace(locality.StateName))
                    {
                        // Check for post code in the string after the state name
                        string postcode_string = Regex.Match(original_address.Substring(original_address.IndexOf(locality.StateName) + locality.StateName.Length), @"\d+").Value;
                        if (!string.IsNullOrWhiteSpace(postcode_string))
                        {
                            synergy_address.postcode = postcode_string;
                        }
                    }
                }
                else
                {
                    // Hardcode the whole original address if we could not match it to anything (Aka Uncommon cases)
                    synergy_address.address1 = original_address;
                }
            }

            // Grab the default locality, state and country
            string default_locality = Entities.Server.GetSetting("DefaulTSuburb");
            string default_state_or_region = Entities.Server.GetSetting("DefaultStateOrRegion");
            string default_country = Entities.Server.GetSetting("DefaultCountry");

            // Assign the defaults
            if (string.IsNullOrWhiteSpace(synergy_address.suburb) && !string.IsNullOrWhiteSpace(default_locality))
            {
                synergy_address.suburb = default_locality;
            }

            if (string.IsNullOrWhiteSpace(synergy_address.state) && !string.IsNullOrWhiteSpace(default_state_or_region))
            {
                synergy_address.state = default_state_or_region;
            }

            if (string.IsNullOrWhiteSpace(synergy_address.country) && !string.IsNullOrWhiteSpace(default_country))
            {
                synergy_address.country = default_country;
            }

            return synergy_address;
        }

        /// <summary>
        /// Gets the locality based on the address that needs to be parsed
        /// </summary>
        /// <param name="current_address_components">the current linked list node which represents the current address component that we are looking at</param>
        /// <param name="known_localities">The list of known localities to match against</param>
        /// <param name="token">Token used to stop the search once this or an earlier component has matched</param>
        /// <returns>The Locality</returns>
        private static Locality GetLocality(LinkedListNode<string> current_address_components, List<Locality> known_localities, CancellationToken token = default(CancellationToken))
        {
            // A basic linear search through the known localities
            string component_value = current_address_components.Value.Trim(' ');
            // Entries are tried in list order, and the first that satisfies all checks is
            // returned. An entry whose name matches but whose state or country does not is
            // skipped, so a same-named locality elsewhere can still match.
            foreach (Locality locality in known_localities)
            {
                // Checked before each entry, so a cancelled search stops within one comparison.
                if (token.IsCancellationRequested)
                {
                    return null;
                }

                if (component_value.Equals(locality.LocalityName, StringComparison.OrdinalIgnoreCase))
                {
                    // The last component matches on its name alone.
                    if (current_address_components.Next != null)
                    {
                        // Try to match for locality name, state name and country if it is available (3 tokens)
                        if (!string.IsNullOrEmpty(locality.StateName) || !string.IsNullOrEmpty(locality.StateNameAbbr))
                        {
                            if (locality.IsStateMatched(current_address_components.Next.Value))
                            {
                                // Localities from LoadLocality have an empty Country, so for them
                                // a matching state in the next component is enough. If a country
                                // is known and a third component exists, that component must equal
                                // it.
                                if (current_address_components.Next.Next != null && !string.IsNullOrEmpty(locality.Country))
                                {
                                    if (locality.Country.Equals(current_address_components.Next.Next.Value, StringComparison.OrdinalIgnoreCase))
                                    {
                                        return new Locality(current_address_components.Value, current_address_components.Next.Value, "", current_address_components.Next.Next.Value);
                                    }
                                }
                                else
                                {
                                    return new Locality(current_address_components.Value, current_address_components.Next.Value, "", null);
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(locality.Country) && locality.Country.Equals(current_address_components.Next.Value, StringComparison.OrdinalIgnoreCase))
                        {
                            return new Locality(current_address_components.Value, null, null, current_address_components.Next.Value);
                        }
                    }
                    else
                    {
                        // Return back the locality name without any state name or country
                        return new Locality(current_address_components.Value, null, null, null);
                    }
                }
                else if (component_value.Equals(locality.LocalityName + " " + locality.StateNameAbbr, StringComparison.OrdinalIgnoreCase) ||
                    component_value.Equals(locality.LocalityName + " " + locality.StateName, StringComparison.OrdinalIgnoreCase))
                {
                    // Try to match locality name and state name at the same time and country if it is available (2-3 tokens)
                    string split_locality_name = current_address_components.Value.Substring(0, locality.LocalityName.Length);
                    string split_state_name = current_address_components.Value.Substring(locality.LocalityName.Length + 1);

                    // A next component that does not equal the known country causes this entry to
                    // be skipped rather than returned without a country.
                    if (current_address_components.Next != null && !string.IsNullOrEmpty(locality.Country))
                    {
                        if (locality.Country.Equals(current_address_components.Next.Value, StringComparison.OrdinalIgnoreCase))
                        {
                            return new Locality(split_locality_name, split_state_name, null, current_address_components.Next.Value);
                        }
                    }
                    else
                    {
                        return new Locality(split_locality_name, split_state_name, null, null);
                    }
                }
                else if (component_value.Equals(locality.LocalityName + " " + locality.Country, StringComparison.OrdinalIgnoreCase))
                {
                    // Try to match locality name and country at the same time (2 tokens)
                    string split_locality_name = current_address_components.Value.Substring(0, locality.LocalityName.Length);
                    string split_country = current_address_components.Value.Substring(locality.LocalityName.Length + 1);

                    return new Locality(split_locality_name, null, null, split_country);
                }
            }

            // We were not able to match anything
            return null;
        }

        /// <summary>
        /// Loads the known localities
        /// </summary>
        /// <returns>A list of localities</returns>
        public static List<Locality> LoadLocality()
        {
            string general_storage = Entities.Server.GetSetting("GeneralStorage");
            // Reads GeneralStorage/Localities/localities.csv. FileMode.Open throws if the file is
            // absent.
            return LoadLocality(Contracts.IO.File.Open(Contracts.IO.Path.Combine(new string[] { general_storage, "Localities", "localities.csv" }), System.IO.FileMode.Open));
        }

        /// <summary>
        /// Loads the given locality file into a list of locality
        /// </summary>
        /// <param name="file_stream">File stream on the localities' file</param>
        /// <returns>A list of localities</returns>
        public static List<Locality> LoadLocality(Stream file_stream)
        {
            List<Locality> localities = new List<Locality>();
            // Disposing the reader also closes the stream passed in.
            using (StreamReader csv = new StreamReader(file_stream))
            {
                while (!csv.EndOfStream)
                {
                    // The line is split on every comma with no quoting. Fields 0 to 2 are the
                    // name, state and abbreviation, and extra fields are ignored. Shorter lines
                    // are skipped, and Country is always empty. A header line of three or more
                    // fields would load as a locality.
                    string[] values = csv.ReadLine().Split(',');
                    if (values.Length >= 3)
                    {
                        localities.Add(new Locality(values[0], values[1], values[2], ""));
                    }
                }
            }

            return localities;
        }

        /// <summary>
        /// Loads the given locality csv path into a list of locality
        /// </summary>
        /// <param name="csv_path">The path to the localities' csv file</param>
        /// <returns>A list of localities</returns>
        public static List<Locality> LoadLocality(string csv_path)
        {
            using (FileStream file_stream = new FileStream(csv_path, System.IO.FileMode.Open))
            {
                return LoadLocality(file_stream);
            }
        }

        /// <summary>
        /// Breaks down the address by its different appreciations like alpha characters, whitespace and alpha numeric and returns it as a list
        /// </summary>
        /// <param name="address">The address that must be broken down</param>
        /// <returns>the list of address components</returns>
        private static List<string> BreakDownAddress(string address)
        {
            List<string> address_components = new List<string>();

            // Split it by Comma 
            foreach (string original_comma_split in address.Split(new string[] { ",", "\r\n", "\r", "\n" }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                // The pattern has capture groups, so Regex.Split keeps each number as its own
                // item. For example, "12 Main St" gives "12" and "Main St", and "Springfield 3000"
                // gives "Springfield" and "3000". Segments without a space are added untrimmed.
                if (original_comma_split.Contains(" "))
                {
                    // Split it by alpha characters, whitespace and alpha numeric
                    string[] parts = Regex.Split(original_comma_split, @"( \d+)|(\d+ )");
                    address_components.AddRange(parts.Select(x => x.Trim(' ')).Where(x => !string.IsNullOrWhiteSpace(x)));
                }
                else
                {
                    address_components.Add(original_comma_split);
                }
            }

            return address_components;
        }
    }

    /// <summary>
    /// Holder for a locality
    /// </summary>
    public class Locality
    {
        public string LocalityName { get; }
        public string StateName { get; }
        public string StateNameAbbr { get; }
        public string Country { get; }

        public Locality(string name, string state_name, string state_name_abbr, string country)
        {
            LocalityName = name;
            StateName = state_name;
            StateNameAbbr = state_name_abbr;
            Country = country;
        }

        public bool IsStateMatched(string input)
        {
            // Comparing against a null StateName or StateNameAbbr returns false rather than
            // throwing.
            return input.Equals(StateNameAbbr, StringComparison.OrdinalIgnoreCase) || input.Equals(StateName, StringComparison.OrdinalIgnoreCase);
        }
    }
}

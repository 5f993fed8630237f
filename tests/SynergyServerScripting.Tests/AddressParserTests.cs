/*
 * Tests of AddressParser. It splits free-text addresses into street lines, suburb, state, postcode
 * and country against a locality list, fills gaps from server settings, and loads that list from
 * CSV. Each test compares one pipe-joined string covering all six parsed fields, after writing
 * settings or files through the server objects the ServerTest base supplies.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Contracts.Data;
using Contracts.Databases;
using SynergyServerScripting.Connectors;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class AddressParserTests : ServerTest
    {
        /// <summary>
        /// Riverton carries a country but no state, and Wales is a locality whose name also sits
        /// inside the state name New South Wales; both cases are exercised below.
        /// </summary>
        private static readonly List<Locality> _localities = new List<Locality>()
        {
            new Locality("Springfield", "Victoria", "VIC", null),
            new Locality("Riverton", null, null, "New Zealand"),
            new Locality("Wales", "New South Wales", "NSW", null),
        };

        /// <summary>
        /// string.Join writes a null field as empty, so "7 High St||Riverton|||New Zealand" means
        /// address2, state and postcode are null or empty.
        /// </summary>
        private static string Describe(Address address)
        {
            return string.Join("|", address.address1, address.address2, address.suburb, address.state, address.postcode, address.country);
        }

        /// <summary>
        /// Arguments are read as name, value pairs, so an odd count throws IndexOutOfRangeException
        /// on the last name; all pairs share one database connection.
        /// </summary>
        private static void SetSettings(params string[] names_and_values)
        {
            using (IDatabase db = Entities.Databases.Create())
            {
                for (int i = 0; i < names_and_values.Length; i += 2)
                {
                    Entities.Server.SetSetting(names_and_values[i], names_and_values[i + 1], db);
                }
            }
        }

        [Fact]
        public void ParseAddressSplitsStreetLinesLocalityStateAndPostcode()
        {
            Assert.Equal("Unit 4|12 Main Street|Springfield|Victoria|3000|",
                Describe(AddressParser.ParseAddress("Unit 4\n12 Main Street, Springfield, Victoria 3000", _localities)));
            Assert.Equal("7 High St||Riverton|||New Zealand",
                Describe(AddressParser.ParseAddress("7 High St, Riverton, New Zealand", _localities)));
            // Nowhere matches no locality, so the whole text, comma included, is expected back in
            // address1 with every other field empty.
            Assert.Equal("PO Box 9, Nowhere|||||", Describe(AddressParser.ParseAddress("PO Box 9, Nowhere", _localities)));
            Assert.Equal("1 High St||Wales|New South Wales|2000|",
                Describe(AddressParser.ParseAddress("1 High St, Wales, New South Wales 2000", _localities)));
        }

        [Fact]
        public void TheFirstMatchingComponentWinsHoweverLongItsSearchTakes()
        {
            var localities = new List<Locality>() { new Locality("Perth", "Western Australia", "WA", null) };
            for (int i = 0; i < 300000; i++)
            {
                localities.Add(new Locality("Town " + (i % 100), "Western Australia", "WA", null));
            }
            localities.Add(new Locality("Subiaco", "Western Australia", "WA", null));
            // Subiaco is the last of 300002 localities and Perth the first, yet "Subiaco WA" is
            // the first comma component of the text, so Subiaco must win; the state stays as
            // written, the abbreviation WA, and no street line is left.
            Assert.Equal("||Subiaco|WA||", Describe(AddressParser.ParseAddress("Subiaco WA, Perth", localities)));
        }

        [Fact]
        public void ServerDefaultsFillWhatTheAddressLacks()
        {
            SetSettings("DefaulTSuburb", "Capital", "DefaultStateOrRegion", "Territory", "DefaultCountry", "Australia");
            // This address already names Riverton and New Zealand, so only the missing state comes
            // from the defaults; the PO Box address below takes all three.
            Assert.Equal("7 High St||Riverton|Territory||New Zealand", Describe(AddressParser.ParseAddress("7 High St, Riverton, New Zealand", _localities)));
            Assert.Equal("PO Box 9, Nowhere||Capital|Territory||Australia", Describe(AddressParser.ParseAddress("PO Box 9, Nowhere", _localities)));
        }

        [Fact]
        public void LocalitiesLoadFromAStreamAPathOrGeneralStorage()
        {
            const string csv = "Springfield,Victoria,VIC\nshort,line\nRiverton,Southland,STL\n";
            // The two-field line "short,line" is skipped, and neither kept locality has a country.
            List<Locality> from_stream = AddressParser.LoadLocality(new MemoryStream(Encoding.UTF8.GetBytes(csv)));
            Assert.Equal(new[] { "Springfield/Victoria/VIC/", "Riverton/Southland/STL/" }, from_stream.ConvertAll(l => string.Join("/", l.LocalityName, l.StateName, l.StateNameAbbr, l.Country)));

            string folder = Path.Combine(Entities.Server.GetSetting("GeneralStorage"), "Localities");
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, "localities.csv"), csv);
            Assert.Equal(2, AddressParser.LoadLocality(Path.Combine(folder, "localities.csv")).Count);

            // This overload is given no locality list, yet Springfield is expected to be found,
            // matching the file written just above.
            Assert.Equal("1 Long Rd||Springfield|VIC|3000|", Describe(AddressParser.ParseAddress("1 Long Rd\nSpringfield VIC 3000")));
        }
    }
}

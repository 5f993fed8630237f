/*
 * Tests XML extension helpers on one shared job element. GetValue reads the element at a
 * slash-separated path and converts its text, and the three entity lookups read a path's text and
 * match it against folders by attribute, by dictionary key or by a selector. Each lookup is
 * checked for a match, for a failed match and for a missing path.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Contracts.Data;
using Contracts.Data.ImportModel;
using SynergyServerScripting.Connectors;
using Xunit;
using Attribute = Contracts.Data.ImportModel.Attribute;

namespace SynergyServerScripting.Tests
{
    public class XmlHelperTests
    {
        /// <summary>
        /// Shared read-only fixture holding one element per conversion case, plus a nested
        /// Client/Code to test paths that go through a child element.
        /// </summary>
        private static readonly XElement _job = XElement.Parse(
            "<Job><Name>Bridge</Name><Number>42</Number><Active>Yes</Active><Closed>No</Closed><Due>2024-03-05T10:30:00</Due><Client><Code>AC</Code></Client></Job>");

        [Fact]
        public void GetValueParsesTheElementAtThePath()
        {
            Assert.Equal("Bridge", _job.GetValue<string>("Name"));
            Assert.Equal(42, _job.GetValue<int>("Number"));
            // The test expects the words Yes and No to read as true and false.
            Assert.True(_job.GetValue<bool>("Active"));
            Assert.False(_job.GetValue<bool?>("Closed"));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), _job.GetValue<DateTime>("Due"));
            Assert.Equal("AC", _job.GetValue<string>("Client/Code"));
            // A missing element is expected to give the type's default: 0 for int, null for a
            // nullable bool.
            Assert.Equal(0, _job.GetValue<int>("Missing"));
            Assert.Null(_job.GetValue<bool?>("Missing"));
        }

        [Fact]
        public void EntitiesAreFoundByAttributeDictionaryOrExpression()
        {
            var code = new EntityID(3);
            var clients = new List<Folder>();
            // Each folder's attribute value equals its name, so AC matches the second folder; the
            // test asserts that folder is returned, not the first.
            foreach (string name in new[] { "BC", "AC" })
            {
                clients.Add(new Folder() { Name = name, Attributes = new AttributeList() { new Attribute(code, name) } });
            }

            Assert.Same(clients[1], _job.GetEntityByAttribute("Client/Code", clients, code));
            // Here the text matches but the attribute ID differs, so null is expected.
            Assert.Null(_job.GetEntityByAttribute("Client/Code", clients, new EntityID(4)));
            Assert.Null(_job.GetEntityByAttribute("Client/Missing", clients, code));

            var by_code = new Dictionary<string, Folder>() { { "AC", clients[1] } };
            Assert.Same(clients[1], _job.GetEntityFromDict("Client/Code", by_code));
            // Name resolves to Bridge, which is not a key, so null is expected.
            Assert.Null(_job.GetEntityFromDict("Name", by_code));
            Assert.Null(_job.GetEntityFromDict("Client/Missing", by_code));

            Assert.Same(clients[1], _job.GetEntityByExpression("Client/Code", clients, c => c.Name));
            // No folder is named Bridge, so the selector finds nothing.
            Assert.Null(_job.GetEntityByExpression("Name", clients, c => c.Name));
            Assert.Null(_job.GetEntityByExpression("Client/Missing", clients, c => c.Name));
        }
    }
}

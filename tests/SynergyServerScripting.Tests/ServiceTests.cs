/*
 * Checks two data services against rows inserted straight into the database: attribute names
 * looked up by id, and project attribute values filtered by both a project set and an attribute
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Contracts.Databases;
using SynergyServerScripting.Services;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class ServiceTests : ServerTest
    {
        [Fact]
        public void AttributeServiceAnswersEachIdWithItsName()
        {
            using (IDatabase db = Entities.Databases.Create())
            {
                Execute("INSERT INTO Attribute (AttributeID, Name) VALUES (1, 'Client'), (2, 'Budget')");
                var names = new AttributeService().GetAttributeNames(new List<EntityID>() { new EntityID(2), new EntityID(1) }, db);
                // Names come back in the order the ids were asked for, so 2 comes before 1.
                Assert.Equal(new[] { "2=Budget", "1=Client" }, names.Select(n => n.Item1 + "=" + n.Item2));
            }
        }

        [Fact]
        public void ProjectServiceAnswersEachProjectsValuesForTheAskedAttributes()
        {
            using (IDatabase db = Entities.Databases.Create())
            {
                Execute("INSERT INTO ProjectAttributeValue (ProjectID, AttributeID, Value) VALUES (10, 1, 'Acme'), (10, 2, 500), (11, 1, 'Globex'), (12, 1, 'Initech')");
                // Project 12 and attribute 2 are not asked for, so projects 10 and 11 each answer
                // only their attribute 1 value, and the 500 is left out.
                var values = new ProjectService().GetProjectAttributeValues(new HashSet<EntityID>() { new EntityID(10), new EntityID(11) }, new HashSet<EntityID>() { new EntityID(1) }, db);
                // The answer is keyed by project, so it is sorted by id before comparing.
                Assert.Equal(new[] { "10: 1=Acme", "11: 1=Globex" },
                    values.OrderBy(p => p.Key.id).Select(p => p.Key + ": " + string.Join(", ", p.Value.Select(v => v.Item1 + "=" + v.Item2.Value))));
            }
        }
    }
}

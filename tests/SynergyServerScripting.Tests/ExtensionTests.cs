/*
 * Tests ServerExtension's name and GUID and its static GetExtensionData, which reads one field of
 * one extension from the ExtensionData table that the test fills directly with SQL.
 */
using System;
using Contracts.Data;
using Contracts.Databases;
using Contracts.Responses;
using Xunit;

namespace SynergyServerScripting.Tests
{
    public class ExtensionTests : ServerTest
    {
        private class ThemeExtension : ServerExtension
        {
            public static readonly Guid id = new Guid("e0e0e0e0-1111-2222-3333-444444444444");

            public ThemeExtension() : base("Theme", id)
            {
            }

            /// <summary>
            /// The abstract members get empty answers; only the constructor arguments matter to
            /// these tests.
            /// </summary>
            public override ExtensionResponse Check(EntityID user_id, string custom_data, IDatabase database) { return new ExtensionResponse(); }
            public override ExtensionResponse Execute(EntityID user_id, string custom_data, IDatabase database) { return new ExtensionResponse(); }
            public override ExtensionResponse Query(EntityID user_id, string custom_data, IDatabase database) { return new ExtensionResponse(); }
            public override ExtensionResponse Install(IDatabase db) { return new ExtensionResponse(); }
        }

        private static void Store(IDatabase db, Guid extension_id, string field_name, string field_data)
        {
            // The three placeholders are positional, so the parameters must be added in column
            // order.
            var cmd = db.CreateCommand("INSERT INTO ExtensionData (FieldName, FieldData, ExtensionGUID) VALUES (?, ?, ?)");
            cmd.AddParameter("?", field_name);
            cmd.AddParameter("?", field_data);
            cmd.AddParameter("?", extension_id);
            cmd.ExecuteNonQuery();
        }

        [Fact]
        public void GetExtensionDataAnswersTheStoredFieldOfThatExtension()
        {
            var extension = new ThemeExtension();
            Assert.Equal("Theme", extension.ExtensionName);
            Assert.Equal(ThemeExtension.id, extension.ExtensionGuid);
            using (IDatabase db = Entities.Databases.Create())
            {
                Store(db, ThemeExtension.id, "Colour", "blue");
                // Same field name under another extension, which must not be returned.
                Store(db, Guid.NewGuid(), "Colour", "red");
                Store(db, ThemeExtension.id, "Font", null);

                // The field is stored as Colour and asked for as colour, so the lookup is expected
                // to ignore case.
                Assert.Equal("blue", ServerExtension.GetExtensionData(ThemeExtension.id, "colour", db));
                // A stored null and a field never stored both give null.
                Assert.Null(ServerExtension.GetExtensionData(ThemeExtension.id, "Font", db));
                Assert.Null(ServerExtension.GetExtensionData(ThemeExtension.id, "Size", db));
            }
        }
    }
}

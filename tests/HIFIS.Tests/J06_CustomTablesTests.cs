/*
 * Takes the custom-table service through one full lifecycle. It creates two tables under module
 * type 5, adds a text field and a dropdown field to one, fills and alphabetizes the dropdown, and
 * stores two records. Then it pages, edits and deletes a record, and renames and deletes the
 * table. The ids returned in ObjectID link the steps: the table ID feeds the fields, the field IDs
 * feed the dropdown values and record data, and the record ID feeds the select, update and delete
 * calls. Every call uses a new service instance, so only stored rows and these locals carry state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J6: custom tables, their fields, dropdown values and records (CustomTablesService).</summary>
    public class J06_CustomTablesTests
    {
        // a new service object per call, as the host makes one per call
        private static CustomTablesService service => new CustomTablesService();
        /// <summary>
        /// xUnit makes a new test-class instance for each test, so the sign-in runs once per test.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// The module type under which both tables are created and listed.
        /// </summary>
        private const short ClientDetails = 5;

        [Fact]
        public void CustomTableWithFieldsDropdownsAndRecordsIsKept()
        {
            WCFValidationResult inserted = service.InsertCustomTable(new CustomTable { ModuleTypeID = ClientDetails, NameE = "J06 Pets", NameF = "J06 Animaux",
                ActiveYN = true, One2Many = true, SelectedSPs = new List<int> { 1 } }, auth);
            // Checks that ObjectID is an int before the cast, so a failed insert reports its
            // messages instead of throwing an invalid cast.
            Assert.True(inserted.ObjectID is int, string.Join("; ", inserted.ValidationMessages));
            int tableID = (int)inserted.ObjectID;
            // A second table, so that the list by module has more than one entry to check.
            service.InsertCustomTable(new CustomTable { ModuleTypeID = ClientDetails, NameE = "J06 Cars", NameF = "J06 Autos", ActiveYN = true, SelectedSPs = new List<int> { 1 } }, auth);
            Assert.Equal(new List<int> { 1 }, service.SelectCustomTable(tableID, auth, false).SelectedSPs);
            // Keeps only names that start with J06 and sorts them, so other tables in the module
            // do not affect the comparison.
            Assert.Equal(new[] { "J06 Cars", "J06 Pets" }, service.GetCustomTableListByModule(ClientDetails, auth, false).Select(t => t.NameE).Where(n => n.StartsWith("J06")).OrderBy(n => n).ToArray());

            // The test gives type-1 fields a TextValue and treats type 3 as the dropdown that gets
            // values below.
            int nameID = (int)service.InsertCustomTableField(new CustomTableField { CustomTableID = tableID, FieldTypeID = 1, NameE = "Name", NameF = "Nom", IsActive = true, Position = 1 }, auth).ObjectID;
            int kindID = (int)service.InsertCustomTableField(new CustomTableField { CustomTableID = tableID, FieldTypeID = 3, NameE = "Kind", NameF = "Sorte", IsActive = true, Position = 2 }, auth).ObjectID;
            Assert.Equal(new[] { "Name", "Kind" }, service.GetCustomTableFieldList(tableID, auth, false).Select(f => f.NameE).ToArray());

            service.InsertCustomTableFieldDropdown(new CustomTableFieldDropdown { CustomTableFieldID = kindID, NameE = "Dog", NameF = "Chien", ActiveYN = true }, auth);
            service.InsertCustomTableFieldDropdown(new CustomTableFieldDropdown { CustomTableFieldID = kindID, NameE = "Cat", NameF = "Chat", ActiveYN = true }, auth);
            // Before sorting, the values come back in insertion order (Dog, Cat). After
            // AlphaSortDropdowns they come back as Cat, Dog.
            Assert.Equal(new[] { "Dog", "Cat" }, service.GetCustomTableFieldDropdownList(kindID, auth, false).Select(v => v.NameE).ToArray());
            Assert.True(service.AlphaSortDropdowns(kindID, auth).Success);
            // Read again after the sort, so values[1] is Dog.
            List<CustomTableFieldDropdown> values = service.GetCustomTableFieldDropdownList(kindID, auth, false);
            Assert.Equal(new[] { "Cat", "Dog" }, values.Select(v => v.NameE).ToArray());

            // The dropdown choice is stored as the id of the chosen value in NumericValue. Both
            // records use RecordID 1.
            WCFValidationResult recorded = service.InsertCustomTableRecord(new CustomTableRecord { CustomTableID = tableID, RecordID = 1, RecordData = new List<CustomTableFieldData> {
                new CustomTableFieldData { CustomTableFieldID = nameID, TextValue = "Rex" },
                new CustomTableFieldData { CustomTableFieldID = kindID, NumericValue = values[1].CustomTableFieldDropdownID } } }, auth);
            Assert.True(recorded.ObjectID is int, string.Join("; ", recorded.ValidationMessages));
            // A second record that holds only a name, so the page has two rows to order.
            service.InsertCustomTableRecord(new CustomTableRecord { CustomTableID = tableID, RecordID = 1, RecordData = new List<CustomTableFieldData> {
                new CustomTableFieldData { CustomTableFieldID = nameID, TextValue = "Tom" } } }, auth);

            CustomTableRecord record = service.SelectCustomTableRecord((int)recorded.ObjectID, auth, false);
            Assert.Equal("Rex", record.RecordData.Single(d => d.CustomTableFieldID == nameID).TextValue);
            // The filter gives the fields' types and positions and sorts on position 1, the Name
            // field, so Rex comes before Tom. Take 10 is enough for both rows.
            PagedList<CustomTableRecord> page = service.GetCustomTableListPaginated(tableID, 1, ClientDetails, false, new CustomTableFilters { MaxFieldPosition = 2,
                FieldTypesArray = new[] { 1, 3 }, FieldPositionArray = new[] { 1, 2 }, OrderColumnPosition = 1, OrderFieldPosition = 1 }, new Pagination { Take = 10 }, auth);
            Assert.Equal(new[] { "Rex", "Tom" }, page.List.Select(r => r.RecordData.Single(d => d.CustomTableFieldID == nameID).TextValue).ToArray());

            // Edits the record returned by the select and sends it back. CustomTableLinkID then
            // addresses the same record for the read and the delete.
            record.RecordData.Single(d => d.CustomTableFieldID == nameID).TextValue = "Rexy";
            Assert.True(service.UpdateCustomTableRecord(record, auth).Success);
            Assert.Equal("Rexy", service.SelectCustomTableRecord(record.CustomTableLinkID, auth, false).RecordData.Single(d => d.CustomTableFieldID == nameID).TextValue);
            Assert.True(service.DeleteCustomTableRecord(record.CustomTableLinkID, auth).Success);

            CustomTable table = service.SelectCustomTable(tableID, auth, false);
            table.NameE = "J06 Animals";
            Assert.True(service.UpdateCustomTable(table, auth).Success);
            Assert.Equal("J06 Animals", service.SelectCustomTable(tableID, auth, false).NameE);
            Assert.True(service.DeleteCustomTable(tableID, auth).Success);
            // After the delete, the table is no longer in the list.
            Assert.DoesNotContain(service.GetCustomTableList(auth, true), t => t.CustomTableID == tableID);
        }
    }
}

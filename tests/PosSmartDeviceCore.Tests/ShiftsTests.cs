/*
 * Tests POSSDShiftsRepository against the shared test database and tests how
 * ShiftsGridColumnsHelper round-trips four grid states: order, visibility, grouping and fixed.
 * Each state is a comma-separated list of column ids. Rows are written through
 * DatabaseFixture.Execute, which fills @p0, @p1 and so on from its arguments in order. The
 * Database collection stops xUnit from running these tests in parallel with others in that
 * collection. Build materialises the helper's columns so that the helper's getters can read the
 * layout back.
 */
using System;
using System.Linq;
using DevExpress.Xpf.Grid;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Helpers;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    [Collection("Database")]
    public class ShiftsTests
    {
        private const string InsertShift = "INSERT INTO POSSDShift000 (GUID, StationGUID, EmployeeGUID, Code, OpenDate, CloseDate, SalesCount, SalesTotal, CashType, DeficitSurplus) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 3, 45.5, 1, 2.5)";

        [Fact]
        public void OpenShiftsOrShiftsOpenedFromADayAreLoaded()
        {
            // Fresh GUIDs keep these rows apart from rows that other tests leave behind, because
            // the shift table is not cleared here.
            Guid station = Guid.NewGuid(), employee = Guid.NewGuid(), open = Guid.NewGuid(), closed = Guid.NewGuid(), older = Guid.NewGuid();
            DatabaseFixture.Execute("INSERT INTO POSSDStation000 (GUID, Name) VALUES (@p0, 'Front')", station);
            DatabaseFixture.Execute("INSERT INTO POSSDEmployee000 (GUID, Name) VALUES (@p0, 'Sam')", employee);
            DatabaseFixture.Execute(InsertShift, open, station, employee, "S1", new DateTime(2026, 1, 10), new DateTime(1980, 1, 1));
            DatabaseFixture.Execute(InsertShift, closed, station, employee, "S2", new DateTime(2026, 3, 5, 9, 0, 0), new DateTime(2026, 3, 6));
            DatabaseFixture.Execute(InsertShift, older, station, employee, "S3", new DateTime(2026, 2, 27), new DateTime(2026, 2, 28));
            var repository = new POSSDShiftsRepository();

            // Passing the value stored as the open shift's close date returns that open shift and
            // leaves out the closed one.
            var openShifts = repository.GetShifts(new DateTime(1980, 1, 1)).Select(s => s.GUID).ToList();
            Assert.Contains(open, openShifts);
            Assert.DoesNotContain(closed, openShifts);

            // With a real day, only shifts opened on or after it are returned, so S3, which opened
            // earlier, drops out. Filtering by station ignores rows from other tests.
            var fromDay = repository.GetShifts(new DateTime(2026, 3, 1)).Where(s => s.StationGUID == station).ToList();
            var shift = Assert.Single(fromDay);
            // Station and employee names come from joined tables, and the closed shift reports
            // State 1.
            Assert.Equal((closed, employee, "Front", "Sam", "S2", 1), (shift.GUID, shift.EmployeeGUID, shift.StationName, shift.EmployeeName, shift.Code, shift.State));
            Assert.Equal((3, 45.5, true, 2.5), (shift.SalesCount, shift.SalesTotal, shift.CashType, shift.DeficitSurplus));
            Assert.Equal(new DateTime(2026, 3, 6), shift.CloseDate);
        }

        [Fact]
        public void SavedDefaultStatesReadBackWithoutTrailingSeparators()
        {
            // Emptying the table makes every read fall back to its default.
            DatabaseFixture.Execute("DELETE FROM POSSDShiftGridDefaultState000");
            var repository = new POSSDShiftsRepository();
            // With nothing saved, kind 5 defaults to "1" and kind 1 to empty.
            Assert.Equal(new[] { "1" }, repository.ReadcolumnsStateDefaultValue(5));
            Assert.Empty(repository.ReadcolumnsStateDefaultValue(1));

            // Per the reads below, the four strings fill kinds 1 to 4 and the int fills kind 5. A
            // trailing comma is dropped on read, so "3,1," becomes ["3","1"], and "" reads as
            // empty.
            Assert.True(repository.SaveAsDefault("3,1,", "1,3,", "", "3,", 2));

            Assert.Equal(new[] { "3", "1" }, repository.ReadcolumnsStateDefaultValue(1));
            Assert.Equal(new[] { "1", "3" }, repository.ReadcolumnsStateDefaultValue(2));
            Assert.Empty(repository.ReadcolumnsStateDefaultValue(3));
            Assert.Equal(new[] { "3" }, repository.ReadcolumnsStateDefaultValue(4));
            Assert.Equal(new[] { "2" }, repository.ReadcolumnsStateDefaultValue(5));
        }

        private static GridColumnCollection Build(ShiftsGridColumnsHelper helper)
        {
            var columns = new GridColumnCollection();
            foreach (var column in helper.PrepareColumns())
                columns.Add(column);
            return columns;
        }

        [Fact]
        public void ColumnsFollowTheSavedLayoutAndGiveItBack()
        {
            var helper = new ShiftsGridColumnsHelper
            {
                OrderState = new[] { "3", "1", "2" }.Concat(Enumerable.Range(4, 17).Select(i => i.ToString())).ToList(),
                VisibleState = new[] { "1", "2", "3" }.ToList(),
                GroupingState = new[] { "2", "1" }.ToList(),
                FixedState = new[] { "3" }.ToList()
            };
            var columns = Build(helper);

            var code = columns.Single(c => c.FieldName == "Code");
            // Code comes first in the order and is listed in FixedState, so it is pinned left.
            Assert.Equal((0, true, -1, FixedStyle.Left), (code.VisibleIndex, code.Visible, code.GroupIndex, code.Fixed));
            var employee = columns.Single(c => c.FieldName == "EmployeeName");
            // EmployeeName is third in the order and first in the grouping list, so it gets
            // GroupIndex 0.
            Assert.Equal((2, true, 0, FixedStyle.None), (employee.VisibleIndex, employee.Visible, employee.GroupIndex, employee.Fixed));
            Assert.False(columns.Single(c => c.FieldName == "OpenDate").Visible);

            // Each getter writes the ids back, each followed by a comma.
            Assert.StartsWith("3,1,2,4,", helper.GetOrderState(columns));
            Assert.Equal("1,2,3,", helper.GetVisibilityState(columns));
            Assert.Equal("2,1,", helper.GetGroupingState(columns));
            Assert.Equal("3,", helper.GetFixedState(columns));
        }

        [Fact]
        public void WithNothingSavedEveryColumnTakesItsOwnDefaultPlace()
        {
            // Empty lists rather than nulls make every column use its own default.
            var helper = new ShiftsGridColumnsHelper { OrderState = new(), VisibleState = new(), GroupingState = new(), FixedState = new() };
            var columns = Build(helper);

            Assert.Equal(20, columns.Select(c => c.VisibleIndex).Distinct().Count());
            // The default order is not numeric: 16 follows 6, 11 follows 15, and 19, 18 and 17
            // come in reverse.
            Assert.Equal("1,2,3,4,5,6,16,7,8,9,10,12,13,14,15,11,19,18,17,20,", helper.GetOrderState(columns));
        }
    }
}

/*
 * Integration tests for the additional-copy print setting repository, run against the shared
 * MariaDB of DatabaseFixture. Each test builds a setting in memory with its material groups and
 * one station link, saves it through the repository, and then checks the stored rows with direct
 * queries. The tests cover update, delete, rollback, import from another station, and the lookup
 * of groups already used by another setting. Every test uses fresh GUIDs, so the tests can share
 * one database without clearing it between them.
 */
using System;
using System.Data;
using System.Linq;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    /// <summary>
    /// Joins the "Database" collection, so this class gets the single DatabaseFixture instance and
    /// does not run in parallel with the other classes in that collection.
    /// </summary>
    [Collection("Database")]
    public class AdditionalCopyPrintSettingTests
    {
        /// <summary>
        /// Builds an unsaved setting with one detail per group GUID and exactly one station link,
        /// all pointing at setting.GUID. The Guid suffix keeps Name distinct across tests, and the
        /// operation type is always ReturnedSales.
        /// </summary>
        private static AdditionalCopyPrintSetting NewSetting(Guid station, Guid design, params Guid[] groups)
        {
            var setting = new AdditionalCopyPrintSetting { Name = "Kitchen " + Guid.NewGuid(), LatinName = "Kitchen", PrintDesignGUID = design, OperationType = MaterialOperationType.ReturnedSales };
            foreach (var group in groups)
                setting.PrintSettingMatGroups.Add(new AdditionalCopyPrintSettingDetail { AdditionalCopyPrintSettingGUID = setting.GUID, GroupGUID = group });
            setting.StationAdditionalCopyPrintSettings.Add(new StationAdditionalCopyPrintSetting { AdditionalCopyPrintSettingGUID = setting.GUID, StationGUID = station });
            return setting;
        }

        private static int Count(string table, string column, Guid value) =>
            Convert.ToInt32(DatabaseFixture.Scalar($"SELECT COUNT(*) FROM {table} WHERE {column} = @p0", value));

        [Fact]
        public void AddedSettingIsStoredWithItsGroupsAndStationAndUpdateReplacesTheGroups()
        {
            // Two groups are saved first; g3 later replaces both of them, and g1 is reused when a
            // detail is edited directly.
            Guid station = Guid.NewGuid(), g1 = Guid.NewGuid(), g2 = Guid.NewGuid(), g3 = Guid.NewGuid();
            var setting = NewSetting(station, Guid.NewGuid(), g1, g2);
            // The backslashes check that text is stored exactly as typed: the stub connection runs
            // with NO_BACKSLASH_ESCAPES, so a trailing backslash does not escape the closing
            // quote.
            setting.Name = @"Tea\Coffee " + setting.GUID;
            setting.LatinName = @"Tea\";
            var repository = new AdditionalCopyPrintSettingRepository();

            Assert.True(repository.Add(setting));
            Assert.Equal(setting.Name, DatabaseFixture.Scalar("SELECT Name FROM POSSDAdditionalCopyPrintSettingHeader000 WHERE GUID = @p0", setting.GUID));
            Assert.Equal((int)MaterialOperationType.ReturnedSales, Convert.ToInt32(DatabaseFixture.Scalar("SELECT OperationType FROM POSSDAdditionalCopyPrintSettingHeader000 WHERE GUID = @p0", setting.GUID)));
            // Two details are expected, one for g1 and one for g2; the station link is counted by
            // StationGUID, which only this test uses.
            Assert.Equal(2, Count("POSSDAdditionalCopyPrintSettingDetail000", "AdditionalCopyPSGUID", setting.GUID));
            Assert.Equal(1, Count("POSSDRelatedAdditionalCopyPrintSetting000", "StationGUID", station));

            setting.PrintSettingMatGroups.Clear();
            setting.PrintSettingMatGroups.Add(new AdditionalCopyPrintSettingDetail { AdditionalCopyPrintSettingGUID = setting.GUID, GroupGUID = g3 });
            setting.LatinName = @"Tea\Coffee\";
            Assert.True(repository.Update(setting));
            Assert.Equal(setting.LatinName, DatabaseFixture.Scalar("SELECT LatinName FROM POSSDAdditionalCopyPrintSettingHeader000 WHERE GUID = @p0", setting.GUID));
            // With one detail left, GROUP_CONCAT returns that single GroupGUID, which must equal
            // g3 in Guid.ToString form. This shows that Update replaced the old groups and did not
            // add to them.
            Assert.Equal(g3.ToString(), DatabaseFixture.Scalar("SELECT GROUP_CONCAT(GroupGUID) FROM POSSDAdditionalCopyPrintSettingDetail000 WHERE AdditionalCopyPSGUID = @p0", setting.GUID));
            // Update must not add a second station link; the count stays 1.
            Assert.Equal(1, Count("POSSDRelatedAdditionalCopyPrintSetting000", "StationGUID", station));

            var detail = setting.PrintSettingMatGroups[0];
            detail.GroupGUID = g1;
            // The detail's own update statement is run outside the repository and must affect
            // exactly one row.
            Assert.Equal(1, DatabaseFixture.Execute(detail.ToSQLUpdate()));
            Assert.Equal(1, Count("POSSDAdditionalCopyPrintSettingDetail000", "GroupGUID", g1));

            // Updating with an empty group list must leave the setting with no detail rows at all.
            setting.PrintSettingMatGroups.Clear();
            Assert.True(repository.Update(setting));
            Assert.Equal(0, Count("POSSDAdditionalCopyPrintSettingDetail000", "AdditionalCopyPSGUID", setting.GUID));
        }

        [Fact]
        public void AFailingBatchRollsBackTheWholeSetting()
        {
            var setting = NewSetting(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            // The same detail object is added a second time, so the batch writes a duplicate
            // detail. The test expects Add to return false and to leave no header row behind
            // either.
            setting.PrintSettingMatGroups.Add(setting.PrintSettingMatGroups[0]);

            Assert.False(new AdditionalCopyPrintSettingRepository().Add(setting));
            Assert.Equal(0, Count("POSSDAdditionalCopyPrintSettingHeader000", "GUID", setting.GUID));
        }

        [Fact]
        public void DeleteRemovesAStoredSettingAndFailsForAMissingOne()
        {
            var setting = NewSetting(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            var repository = new AdditionalCopyPrintSettingRepository();
            Assert.True(repository.Add(setting));

            Assert.True(repository.Delete(setting));
            Assert.Equal(0, Count("POSSDAdditionalCopyPrintSettingDetail000", "AdditionalCopyPSGUID", setting.GUID));
            // A second Delete of the same setting finds nothing and must return false.
            Assert.False(repository.Delete(setting));
        }

        [Fact]
        public void AnotherStationsSettingsAreOfferedAndImported()
        {
            Guid source = Guid.NewGuid(), destination = Guid.NewGuid();
            // Both stations get real rows, because the offered list is built from stored stations.
            DatabaseFixture.Execute("INSERT INTO POSSDStation000 (GUID, Code, Name) VALUES (@p0, 'S', 'Source')", source);
            DatabaseFixture.Execute("INSERT INTO POSSDStation000 (GUID, Code, Name) VALUES (@p0, 'D', 'Destination')", destination);
            var repository = new AdditionalCopyPrintSettingRepository();
            Assert.True(repository.Add(NewSetting(source, Guid.NewGuid(), Guid.NewGuid())));
            Assert.True(repository.Add(NewSetting(destination, Guid.NewGuid(), Guid.NewGuid())));

            // A station is offered the settings of other stations, but never its own.
            Assert.Contains(source, repository.GetAssociatedPOSList(destination).Select(s => s.GUID));
            Assert.DoesNotContain(source, repository.GetAssociatedPOSList(source).Select(s => s.GUID));

            // The source list is passed as quoted SQL literals. After the import the destination
            // has 2 links, its own plus the imported one, and a repeated import returns false.
            Assert.True(repository.Import(destination, $"'{source}'"));
            Assert.Equal(2, Count("POSSDRelatedAdditionalCopyPrintSetting000", "StationGUID", destination));
            Assert.False(repository.Import(destination, $"'{source}'"));
        }

        [Fact]
        public void UsedGroupsAreThoseOfAnotherSettingWithTheSameStationDesignAndOperation()
        {
            // Only "used" belongs to another saved setting; "free" belongs to none, so it must not
            // be returned.
            Guid station = Guid.NewGuid(), design = Guid.NewGuid(), used = Guid.NewGuid(), free = Guid.NewGuid();
            DatabaseFixture.Execute("INSERT INTO gr000 (GUID, Code, Name) VALUES (@p0, 'G1', 'Drinks')", used);
            DatabaseFixture.Execute("INSERT INTO gr000 (GUID, Code, Name) VALUES (@p0, 'G2', 'Food')", free);
            var other = NewSetting(station, design, used);
            Assert.True(new AdditionalCopyPrintSettingRepository().Add(other));
            var groups = new AdditionalCopyPrintSettingMatGroupRepository();
            string list = $"'{used}','{free}'";

            // A new setting GUID stands for the setting being edited. The same station, design and
            // ReturnedSales operation then yield exactly the used group.
            var existed = groups.GetAll(station, Guid.NewGuid(), design, (int)MaterialOperationType.ReturnedSales, list);
            Assert.Equal("Drinks", Assert.Single(existed).Name);
            var group = new AdditionalCopyPrintSettingMatGroup { GUID = used };
            // The group's row is read back through SQLHelper, taking the first row of the first
            // table, to check that Load fills Code and Name.
            group.Load(new SQLHelper(Valvovo.Net.App.FileInfo.ConnectionString).ExecuteDataSet(group.ToSQLGet(), CommandType.Text, null).Tables[0].Rows[0]);
            Assert.Equal(("G1", "Drinks"), (group.Code, group.Name));
            // Each of these lookups returns null, not an empty list: passing the other setting's
            // own GUID, changing the operation, or changing the design leaves no used group.
            Assert.Null(groups.GetAll(station, other.GUID, design, (int)MaterialOperationType.ReturnedSales, list));
            Assert.Null(groups.GetAll(station, Guid.NewGuid(), design, (int)MaterialOperationType.Sales, list));
            Assert.Null(groups.GetAll(station, Guid.NewGuid(), Guid.NewGuid(), (int)MaterialOperationType.ReturnedSales, list));
        }
    }
}

/*
 * Integration tests for print designs, their sections and items, and the design repository's
 * helpers, run against the shared test MariaDB. NewDesign inserts a bare design row directly.
 * SaveHeader saves a ticket header section with one styled text item and one dashed line through
 * the repositories. The tests then reload these objects or delete them and count the rows that
 * remain. Each design gets a fresh GUID, while the Options000 test clears that whole table when it
 * finishes.
 */
using System;
using System.Linq;
using Valvovo.PosSmartDevice.Data;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    [Collection("Database")]
    public class PrintDesignRepositoryTests
    {
        /// <summary>
        /// Inserts a minimal design row with the given number; only the GUID is returned.
        /// </summary>
        private static Guid NewDesign(int number = 0)
        {
            var design = Guid.NewGuid();
            DatabaseFixture.Execute("INSERT INTO POSSDPrintDesign000 (GUID, Number, Name, LatinName, Type, LanguageType) VALUES (@p0, @p1, 'n', 'l', 1, 0)", design, number);
            return design;
        }

        private static int Count(string table, string column, Guid value) =>
            Convert.ToInt32(DatabaseFixture.Scalar($"SELECT COUNT(*) FROM {table} WHERE {column} = @p0", value));

        [Fact]
        public void NewNumberIsOneAboveTheHighest()
        {
            // The new number must be the maximum plus one, not the row count plus one. For
            // example, if the highest number is 3, a design numbered 8 is added and 9 is expected.
            int highest = Convert.ToInt32(DatabaseFixture.Scalar("SELECT IFNULL(MAX(Number), 0) FROM POSSDPrintDesign000"));
            NewDesign(highest + 5);

            Assert.Equal(highest + 6, new PrintDesignRepository().CreateNewPrintDesignNumber());
        }

        [Fact]
        public void GccTaxSystemIsEnabledOnlyByItsOptionSetToOne()
        {
            var repository = new PrintDesignRepository();
            // This expects Options000 to hold no enabling row at the start; the finally block
            // deletes every row in it, so later tests start from the same state.
            Assert.False(repository.IsGCCSystemEnabled());
            DatabaseFixture.Execute("INSERT INTO Options000 (Name, Value) VALUES ('ValvovoCfg_EnableGCCTaxSystem', '1')");
            try
            {
                Assert.True(repository.IsGCCSystemEnabled());
            }
            finally
            {
                DatabaseFixture.Execute("DELETE FROM Options000");
            }
        }

        /// <summary>Saves a header section with a styled text item and a dashed line; returns them.</summary>
        private static (PrintSection, PrintSectionItem, PrintSectionLineItem) SaveHeader(Guid design)
        {
            // From the header's default items, the first item that is not a line is taken as the
            // text item, and the first line item as the line.
            var section = new TicketHeaderPrintSection(false) { DesignId = design, Number = 1 };
            var text = section.Items.First(i => !(i is PrintSectionLineItem));
            var line = section.Items.OfType<PrintSectionLineItem>().First();
            text.Value = "Welcome";
            text.ItemLayout = new PrintSectionItemLayout { Row = 2, Column = 1, RowSpan = 1, ColumnSpan = 3 };
            // Giving the item its own style should make IsCustomItemStyle true once the item is
            // reloaded.
            text.ChangeItemStyle(new PrintSectionItemStyle { IsBold = true, Alignment = TextAlignment.Right, FontSize = 12 });
            line.Pattern = LinePattern.Dash;
            Assert.True(new PrintSectionRepository().Add(section));
            Assert.True(new PrintSectionItemRepository().Add(text));
            Assert.True(new PrintSectionItemRepository().Add(line));
            return (section, text, line);
        }

        [Fact]
        public void SavedSectionAndItemsLoadBackWithValuesLayoutStyleAndPattern()
        {
            var design = NewDesign();
            var (section, text, line) = SaveHeader(design);

            // The reloaded section must be exactly HeaderPrintSection, because Assert.IsType
            // rejects subclasses, so the ticket-specific type is not kept.
            var loaded = Assert.IsType<HeaderPrintSection>(Assert.Single(new PrintSectionRepository().GetAll(design)));
            Assert.Equal(section.Id, loaded.Id);
            var items = new PrintSectionItemRepository().GetAll(loaded);

            var loadedText = items.Single(i => i.Id == text.Id);
            // The saved item should come back with the same key and value, and marked as selected.
            Assert.Equal((text.Key, "Welcome", true), (loadedText.Key, loadedText.Value, loadedText.IsSelected));
            Assert.Equal((2, 1, 1, 3), (loadedText.ItemLayout.Row, loadedText.ItemLayout.Column, loadedText.ItemLayout.RowSpan, loadedText.ItemLayout.ColumnSpan));
            Assert.True(loadedText.IsCustomItemStyle);
            Assert.Equal((true, TextAlignment.Right, 12.0), (loadedText.ItemStyle.IsBold, loadedText.ItemStyle.Alignment, loadedText.ItemStyle.FontSize));
            Assert.Equal(LinePattern.Dash, Assert.IsType<PrintSectionLineItem>(items.Single(i => i.Id == line.Id)).Pattern);

            // Adding an item whose Id is already stored must return false.
            Assert.False(new PrintSectionItemRepository().Add(text));
        }

        [Fact]
        public void DesignIsUsedOnlyWhileAStationACouponOrACopySettingRefersToIt()
        {
            var repository = new PrintDesignRepository();
            // Each entry is a table and its column list. The third table also needs a GUID and a
            // Name, so @p1 fills its GUID and @p0 the design reference.
            foreach (var table in new[] { "POSSDStationPrintDesign000 (PrintDesignGUID)", "POSSDStationReturnCouponSettings000 (PrintDesignTypeGUID)", "POSSDAdditionalCopyPrintSettingHeader000 (GUID, Name, PrintDesignGUID)" })
            {
                var design = NewDesign();
                Assert.False(repository.IsPrintDesignUsed(design));
                DatabaseFixture.Execute(table.Contains("GUID, Name")
                    ? $"INSERT INTO {table} VALUES (@p1, 'copy', @p0)"
                    : $"INSERT INTO {table} VALUES (@p0)", design, Guid.NewGuid());
                Assert.True(repository.IsPrintDesignUsed(design));
            }
        }

        [Fact]
        public void DeleteWithDetailsRemovesSectionsItemsAndImages()
        {
            var design = NewDesign();
            var other = NewDesign();
            var (section, text, _) = SaveHeader(design);
            var (kept, _, _) = SaveHeader(other);
            // Attaches an image to the text item; the test then expects the bm000 row keyed by the
            // item's Id to be gone after the delete.
            new PrintSectionItemRepository().SaveImage("/logo.png", text.Id);

            new PrintDesignRepository().DeleteWithDetails(design);

            Assert.Equal(0, Count("POSSDPrintDesign000", "GUID", design));
            Assert.Equal(0, Count("POSSDPrintDesignSection000", "ParentGuid", design));
            Assert.Equal(0, Count("POSSDPrintDesignSectionItem000", "ParentGuid", section.Id));
            Assert.Equal(0, Count("bm000", "GUID", text.Id));
            // The other design's section keeps both of its items, the text item and the line item
            // from SaveHeader, so deletion is limited to one design.
            Assert.Equal(2, Count("POSSDPrintDesignSectionItem000", "ParentGuid", kept.Id));
        }

        [Fact]
        public void ItemDeleteRemovesOnlyThatItem()
        {
            var (_, text, line) = SaveHeader(NewDesign());

            new PrintSectionItemRepository().Delete(text.Id);

            // Find returns whether the item still exists; the sibling line item in the same
            // section must survive.
            Assert.False(new PrintSectionItemRepository().Find(text.Id));
            Assert.True(new PrintSectionItemRepository().Find(line.Id));
        }
    }
}

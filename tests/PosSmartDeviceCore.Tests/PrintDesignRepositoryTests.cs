using System;
using Valvovo.PosSmartDevice.Data;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    [Collection("Database")]
    public class PrintDesignRepositoryTests
    {
        [Fact]
        public void NewNumberIsOneAboveTheHighest()
        {
            int highest = Convert.ToInt32(DatabaseFixture.Scalar("SELECT IFNULL(MAX(Number), 0) FROM POSSDPrintDesign000"));
            DatabaseFixture.Execute("INSERT INTO POSSDPrintDesign000 (GUID, Number, Name, LatinName, Type, LanguageType) VALUES (@p0, @p1, 'n', 'l', 1, 0)", Guid.NewGuid(), highest + 5);

            Assert.Equal(highest + 6, new PrintDesignRepository().CreateNewPrintDesignNumber());
        }
    }
}

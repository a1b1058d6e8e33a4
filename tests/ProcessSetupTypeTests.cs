/*
 * Reads the correspondence process types from configuration, without the database test base class.
 * It lists both configured types with their flags, loads one by ID and one by name, and checks
 * that a load with no ID or name fails while an unknown ID loads nothing.
 */
using System.Data;
using Xunit;

namespace Welririx.Core.Correspondence.Tests
{
    /// <summary>Process types from the CORRESPONDENCE configuration.</summary>
    public class ProcessSetupTypeTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test signs in as TESTER before it
        /// runs.
        /// </summary>
        public ProcessSetupTypeTests()
        {
            ServerApplication.SignIn("TESTER");
        }

        private static ICorrespondenceProcessSetupType NewType()
        {
            // The type is made through the component factory by its full name and used only
            // through its interface.
            return (ICorrespondenceProcessSetupType)ServerApplication.NewComponent("Welririx.Core.Correspondence.CorrespondenceProcessSetupType");
        }

        [Fact]
        public void ListsTheConfiguredProcessesAndLoadsOneByIdAndByName()
        {
            DataTable l_dtTypes;
            Assert.True(NewType().GetCorrespondenceProcessSetupTypes(out l_dtTypes).IsSuccess);
            Assert.Equal(2, l_dtTypes.Rows.Count);
            Assert.Equal("Bill Run", l_dtTypes.Rows[0]["TypeName"]);
            Assert.Equal("Welririx.Billing.BillRun", l_dtTypes.Rows[0]["Moniker"]);
            // Flag columns come back as the strings True and False, not as booleans.
            Assert.Equal(new object[] { "True", "True" }, new[] { l_dtTypes.Rows[0]["CreateImages"], l_dtTypes.Rows[0]["SaveDetails"] });
            Assert.Equal(new object[] { "Account Notice", "Not Defined", "False" }, new[] { l_dtTypes.Rows[1]["TypeName"], l_dtTypes.Rows[1]["XmlNodeArgument"], l_dtTypes.Rows[1]["SaveDetails"] });

            DataTable l_dtProcesses;
            Assert.True(new CorrespondenceProcessSetup().GetCorrespondenceProcessFromConfig(out l_dtProcesses).IsSuccess);
            // Each process row holds the name, type ID, module name, moniker and XML node name.
            Assert.Equal(new object[] { "Bill Run", 1, "Billing", "Welririx.Billing.BillRun", "BILLRUN" }, l_dtProcesses.Rows[0].ItemArray);
            Assert.Equal(2, l_dtProcesses.Rows.Count);

            ICorrespondenceProcessSetupType l_oById = NewType();
            l_oById.TypeId = 1;
            Assert.True(l_oById.LoadByTypeId().IsSuccess);
            Assert.True(l_oById.IsTypeLoaded);
            Assert.Equal("BILLRUN", l_oById.XmlNodeArgument);
            Assert.True(l_oById.CreateImages && l_oById.SaveDetails);

            ICorrespondenceProcessSetupType l_oByName = NewType();
            l_oByName.TypeName = "Account Notice";
            Assert.True(l_oByName.LoadByTypeName().IsSuccess);
            Assert.Equal(2, l_oByName.TypeId);
            Assert.Equal("Welririx.Billing.Account", l_oByName.Moniker);
        }

        [Fact]
        public void LoadWithoutIdOrWithEmptyNameIsAnError_AndAnUnknownIdLoadsNothing()
        {
            ICorrespondenceProcessSetupType l_oType = NewType();
            Assert.True(l_oType.LoadByTypeId().HasFailed);
            Assert.True(l_oType.LoadByTypeName().HasFailed);
            l_oType.TypeId = 99;
            // An unknown ID is not an error: the load succeeds but IsTypeLoaded stays false.
            Assert.True(l_oType.LoadByTypeId().IsSuccess);
            Assert.False(l_oType.IsTypeLoaded);
        }
    }
}

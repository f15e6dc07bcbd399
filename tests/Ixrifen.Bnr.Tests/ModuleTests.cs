/*
 * Checks the module objects that Bnr builds after Open: which class each id becomes, and that
 * status, use history, identification and maintenance calls reach the module with that id. Unlike
 * the other test classes, it has no fixture. Every test resets the native stub, opens its own Bnr
 * and disposes it at the end of the method.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using M = Ixrifen.Bnr.Module;

namespace Ixrifen.Bnr.Tests
{
    /// <summary>
    /// The device's modules: the module list, each module's status, use history and
    /// identification, and module maintenance.
    /// </summary>
    public class ModuleTests
    {
        /// <summary>Stand-in only: the user data a module keeps.</summary>
        [DllImport("bnr")]
        static extern IntPtr stub_GetUserData(uint moduleId);

        /// <summary>
        /// Single throws unless exactly one module has the id, so a duplicated id would also fail
        /// the test.
        /// </summary>
        static M.Module ModuleWithId(Bnr bnr, uint id) => bnr.Modules.Single(m => m.Id == id);

        [Fact]
        public void TypedPropertiesReturnTheModuleWithTheirId()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            Assert.Equal(0xE0000u, bnr.MainModule.Id);
            Assert.Equal(0xE0100u, bnr.Spine.Id);
            Assert.Equal(0xE0200u, bnr.Cashbox.Id);
            Assert.Equal(0xE0600u, bnr.Bundler.Id);
        }

        [Fact]
        public void RecyclersAndLoaderAreMadeFromIdsInTheirRanges()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            M.Module[] modules = bnr.Modules;
            // The eight modules are main, spine, cashbox, two recyclers, loader, bundler and
            // barcode reader. Each module's class follows its id, so 0xE0303 and 0xE0304 both
            // become Recycler.
            Assert.Equal(8, modules.Length);
            Assert.Equal(new[] { 0xE0303u, 0xE0304u }, modules.OfType<M.Recycler.Recycler>().Select(m => m.Id));
            Assert.Equal(0xE0401u, Assert.Single(modules.OfType<M.Loader.Loader>()).Id);
            Assert.Equal(0xE0700u, Assert.Single(modules.OfType<M.BarcodeReader.BarcodeReader>()).Id);
        }

        [Fact]
        public void OpenDeliversTheModuleArrayWithStatus3100()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            object data = null;
            // The event is static, so the handler is removed in finally even if Open throws; only
            // the data of status 3100 is kept.
            StatusOccured handler = (status, result, extendedResult, d) => { if ((int)status == 3100) data = d; };
            Bnr.StatusOccuredEvent += handler;
            try
            {
                bnr.Open();
            }
            finally
            {
                Bnr.StatusOccuredEvent -= handler;
            }
            M.Module[] modules = Assert.IsType<M.Module[]>(data);
            // The array delivered with status 3100 lists the same ids, in the same order, as
            // Modules.
            Assert.Equal(bnr.Modules.Select(m => m.Id), modules.Select(m => m.Id));
        }

        [Fact]
        public void StatusShowsWhatTheDeviceReports()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            var status = Assert.IsType<M.Spine.Status>(bnr.Spine.Status);
            Assert.Equal(1, (int)status.OperationalStatus);
            // The spine's items carry their own ids next to the spine's 0xE0100, and every
            // module's Status reports the id of the module it was read from.
            Assert.Equal(new[] { 0xE0101u, 0xE0102u }, status.Items.Select(item => item.Id));
            Assert.Contains("Spine Module", status.ToString());
            Assert.All(bnr.Modules, m => Assert.Equal(m.Id, m.Status.Id));
        }

        [Fact]
        public void UseHistoryShowsWhatTheDeviceReports()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            var history = Assert.IsType<M.Spine.UseHistory>(bnr.Spine.UseHistory);
            Assert.Equal(1001u, history.CycleCount);
            Assert.Equal("MM-0001", history.LastMainModuleId);
            Assert.Equal(new[] { 0xE0110u, 0xE0111u }, history.DiverterHistoryItems.Select(d => d.Id));
            Assert.Equal(new[] { 500u, 600u }, history.DiverterHistoryItems.Select(d => d.CycleCount));
            // The Cashbox is left out of this check, so only the other modules must give a use
            // history.
            Assert.All(bnr.Modules.Where(m => !(m is M.Cashbox.Cashbox)), m => Assert.NotNull(m.UseHistory));
        }

        [Fact]
        public void ToStringShowsTheModuleDescription()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            Assert.Equal("Recycler 4", ModuleWithId(bnr, 0xE0304u).ToString());
        }

        [Fact]
        public void UserDataReachesItsOwnModuleAndNoOther()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            M.Module recycler = ModuleWithId(bnr, 0xE0304u);
            recycler.Identification.UserData = "cassette B";
            // Writing one recycler's user data changes that module only: its sibling 0xE0303 and
            // the main module still read back an empty string.
            Assert.Equal("cassette B", Marshal.PtrToStringAnsi(stub_GetUserData(0xE0304u)));
            Assert.Equal("", Marshal.PtrToStringAnsi(stub_GetUserData(0xE0303u)));
            Assert.Equal("", Marshal.PtrToStringAnsi(stub_GetUserData(0xE0000u)));
            Assert.Equal("cassette B", recycler.Identification.UserData);
        }

        [Fact]
        public void MaintenanceDoneStartsTheCyclesAgainAfterOneMoreRepair()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            M.Module loader = ModuleWithId(bnr, 0xE0401u);
            loader.MaintenanceDone();
            var history = Assert.IsType<M.Loader.UseHistory>(loader.UseHistory);
            Assert.Equal(2, (int)history.RepairCount);
            // After MaintenanceDone, the loader reports 2 repairs and a cycle count back at 0.
            Assert.Equal(0u, history.CycleCount);
        }

        [Fact]
        public void UpdateFirmwareLoadsTheVersionInTheFile()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "2.5.1 B777\n");
                bnr.Bundler.UpdateFirmware(path);
            }
            finally
            {
                File.Delete(path);
            }
            M.FullVersion version = bnr.Bundler.Identification.Components[0].Version;
            // The file text "2.5.1 B777" comes back split into the Major, Minor, Service and Build
            // of the bundler's first component. The spine keeps build B100, so the update reaches
            // only the bundler.
            Assert.Equal("2.5.1 B777", $"{version.Major}.{version.Minor}.{version.Service} {version.Build}");
            Assert.Equal("B100", bnr.Spine.Identification.Components[0].Version.Build);
        }

        [Fact]
        public void UpdateFirmwareWithAMissingFileThrows()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            // A fresh Guid in the name makes sure the file does not exist, and the missing file
            // gives API error 3.
            string path = Path.Combine(Path.GetTempPath(), "no-such-firmware-" + Guid.NewGuid() + ".bin");
            var e = Assert.Throws<BnrApiException>(() => bnr.MainModule.UpdateFirmware(path));
            Assert.Equal(3, (int)e.Code);
        }

        [Fact]
        public void ParkParksTheRecycler()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            M.Module recycler = ModuleWithId(bnr, 0xE0303u);
            // Park returns 0 here, and the module's status then reads Parked.
            Assert.Equal(0u, recycler.Park());
            var status = Assert.IsType<M.Recycler.Status>(recycler.Status);
            Assert.Equal(M.Recycler.FunctionalStatus.Parked, status.FunctionalStatus);
        }

        [Fact]
        public void RevertToBootLeavesTheMainModuleRunningItsBoot()
        {
            Stub.stub_Reset();
            using var bnr = new Bnr();
            bnr.Open();
            bnr.MainModule.RevertToBoot();
            var status = Assert.IsType<M.MainModule.Status>(bnr.MainModule.Status);
            Assert.Equal(M.MainModule.ErrorCode.BootRunning, status.ErrorCode);
        }

        [Fact]
        public void AModuleOfAClosedDeviceThrowsTheUsbError()
        {
            Stub.stub_Reset();
            var bnr = new Bnr();
            bnr.Open();
            // The module object is taken while the device is open. Its Status and Park query the
            // device on each use, so after Close both throw the USB error.
            M.Module spine = bnr.Spine;
            bnr.Close();
            Assert.Throws<BnrUsbException>(() => spine.Status);
            Assert.Throws<BnrUsbException>(() => spine.Park());
        }
    }
}

/*
 * Checks cash unit contents, settings and security calls. Most calls report a CashUnit through a
 * completion or a status, and the tests search it by physical unit name. The settings calls are
 * read back from the native stub to prove that the values arrived.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Ixrifen.Bnr.CashUnit;
using Xunit;

namespace Ixrifen.Bnr.Tests
{
    /// <summary>
    /// Cash units, device settings, maintenance and secure session.
    /// </summary>
    public class UnitSettingsTests : BnrTest
    {
        /// <summary>
        /// Single throws unless exactly one physical unit has the name.
        /// </summary>
        static PhysicalCashUnit Unit(CashUnit.CashUnit cashUnit, string name)
        {
            return cashUnit.PhysicalCashUnits.Single(p => p.Name == name);
        }

        /// <summary>
        /// GetTempFileName creates the file empty before the content is written, and the caller
        /// deletes it.
        /// </summary>
        static string TempFile(string content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void EmptyEmptiesThatUnitOnly()
        {
            bnr.Empty("RE4", false);
            // This snapshot is taken after RE4 is emptied, while RE3 still holds its notes;
            // completions.Last() is the completion of that Empty.
            var before = Assert.IsType<CashUnit.CashUnit>(completions.Last().Data);

            bnr.Empty("RE3", false);
            var after = Assert.IsType<CashUnit.CashUnit>(CompletionData(completions.Last().Id, 6127));

            Assert.Equal(0, Unit(after, "RE3").Count);
            Assert.Equal(0, Unit(after, "RE4").Count);
            Assert.Equal(Unit(before, "LO1").Count, Unit(after, "LO1").Count);
            // RE3's notes move to the cashbox: if RE3 held 20, the cashbox count rises by 20,
            // while LO1 is untouched.
            Assert.Equal(Unit(before, "CB").Count + Unit(before, "RE3").Count, Unit(after, "CB").Count);
            var re3 = after.LogicalCashUnits.Single(l => l.PhysicalName == "RE3");
            // The logical unit points at the same physical unit object that the CashUnit lists,
            // not at a copy.
            Assert.Same(Unit(after, "RE3"), re3.PhysicalCashUnit);
            Assert.Equal(20, re3.ExtendedCounters.DepositCounters.emptiedCount);
            Assert.Equal(1000, re3.CashType.Value);
            Assert.Equal(CashUnitKind.Recycle, re3.CuKind);
        }

        [Fact]
        public void CloneCopiesEveryUnitAndLinksTheCopies()
        {
            bnr.Empty("RE3", false);
            var original = Assert.IsType<CashUnit.CashUnit>(completions.Last().Data);
            var re3 = original.LogicalCashUnits.Single(l => l.PhysicalName == "RE3");
            re3.SecondaryCashTypes = new System.Collections.Generic.List<CashType> { new CashType { Value = 2000, CurrencyCode = "EUR" } };

            // Clone is deep: the copied logical units point at the copied physical units, and the
            // secondary cash type list and its items are new objects. That is why the changes
            // below leave the original at count 0 and value 2000.
            var clone = (CashUnit.CashUnit)original.Clone();
            var cloneRe3 = clone.LogicalCashUnits.Single(l => l.PhysicalName == "RE3");
            Assert.Same(Unit(clone, "RE3"), cloneRe3.PhysicalCashUnit);
            Assert.Same(Unit(original, "RE3"), re3.PhysicalCashUnit);
            Assert.Equal(2000, Assert.Single(cloneRe3.SecondaryCashTypes).Value);

            Unit(clone, "RE3").Count = 7;
            cloneRe3.Count = 7;
            cloneRe3.SecondaryCashTypes[0].Value = 5000;
            Assert.Equal(0, Unit(original, "RE3").Count);
            Assert.Equal(0, re3.Count);
            Assert.Equal(2000, re3.SecondaryCashTypes[0].Value);
        }

        [Fact]
        public void EmptyToFloatKeepsTheLowThreshold()
        {
            // Emptying with true completes under 6128 instead of 6127, and it leaves the count at
            // the unit's low threshold.
            bnr.Empty("LO1", true);

            var cashUnit = Assert.IsType<CashUnit.CashUnit>(CompletionData(completions.Last().Id, 6128));
            Assert.Equal(Unit(cashUnit, "LO1").Threshold.Low, Unit(cashUnit, "LO1").Count);
        }

        [Fact]
        public void LoaderContentChangeIsReported()
        {
            bnr.SetLoaderCuContent("LO1", 100);

            // The new content is reported through status 6153, and the logical unit's count
            // follows the physical one.
            var cashUnit = Assert.IsType<CashUnit.CashUnit>(statuses.Last(s => s.Status == (StatusChanged)6153).Data);
            Assert.Equal(100, Unit(cashUnit, "LO1").Count);
            Assert.Equal(100, cashUnit.LogicalCashUnits.Single(l => l.PhysicalName == "LO1").Count);
        }

        [Fact]
        public void NonZeroWrapperThrowsOnPositiveResult()
        {
            // The loader holds 500 notes: the 20 that do not fit come back as a positive result.
            var ex = Assert.Throws<BnrApiException>(() => bnr.SetLoaderCuContent("LO1", 520));

            // Worked through: 520 requested minus 500 capacity leaves 20 that do not fit, and the
            // exception's code is -20.
            Assert.Equal((BnrApiErrorCode)(-20), ex.Code);
            // The status is still raised before the throw, and it reports LO1 filled to its 500.
            var cashUnit = Assert.IsType<CashUnit.CashUnit>(statuses.Last().Data);
            Assert.Equal(500, Unit(cashUnit, "LO1").Count);
        }

        [Fact]
        public void ResetCashboxContentIsReported()
        {
            bnr.CashInStart();
            // As in the cash-in tests, a 5000 note is routed to the cashbox, so CB is not empty
            // before the reset.
            Stub.stub_InsertNote(5000, "EUR");
            bnr.CashIn();
            bnr.CashInEnd();

            bnr.ResetCashboxCuContent(true);

            var cashUnit = Assert.IsType<CashUnit.CashUnit>(statuses.Last(s => s.Status == (StatusChanged)6154).Data);
            Assert.Equal(0, Unit(cashUnit, "CB").Count);
            Assert.All(cashUnit.LogicalCashUnits.Where(l => l.PhysicalName == "CB"), l => Assert.Equal(0, l.ExtendedCounters.DepositCounters.depositCount));
        }

        [Fact]
        public void DateTimeReachesTheDeviceAsRoundedUtcSeconds()
        {
            bnr.DateTime = new DateTime(1970, 1, 1, 0, 2, 0, DateTimeKind.Utc).AddMilliseconds(500);
            // A value of 120.5 seconds becomes 120 and 59.5 becomes 60: both halves go to the even
            // neighbour, so the conversion rounds half to even.
            Assert.Equal(120, Stub.stub_GetDateTime());

            bnr.DateTime = new DateTime(1970, 1, 1, 0, 0, 59, DateTimeKind.Utc).AddMilliseconds(500);
            Assert.Equal(60, Stub.stub_GetDateTime());

            var local = new DateTime(2020, 6, 1, 12, 0, 0, DateTimeKind.Local);
            bnr.DateTime = local;
            // A local time is converted to UTC before the seconds are counted, matching
            // DateTimeOffset's Unix time for the same instant.
            Assert.Equal(new DateTimeOffset(local).ToUnixTimeSeconds(), Stub.stub_GetDateTime());
        }

        [Fact]
        public unsafe void CapabilitiesAndRoutingTableReachTheDevice()
        {
            var capabilities = new Capabilities { AutoPresent = true, AntiFishingLevel = (AntiFishingLevel)3, RejectViaOutlet = true, ReportingMode = (ReportingMode)2 };
            bnr.SetCapabilities(capabilities);
            var routing = new BillRoutingTable { valid = BillRoutingOption.BRO_REFUND, unknown = BillRoutingOption.BRO_ESCROW };
            bnr.SetBillRoutingTable(routing);

            global::Capabilities sent;
            Stub.stub_GetCapabilities(&sent);
            // Booleans arrive in the native struct as 1 and 0, and the unset AutoRetract arrives
            // as 0.
            Assert.Equal((1, 3, 1, 2, 0), (sent.autoPresent, sent.antiFishingLevel, sent.rejectViaOutlet, sent.reportingMode, sent.autoRetract));
            global::BillRoutingTable table;
            Stub.stub_GetBillRoutingTable(&table);
            // The three fields left unset arrive as BRO_REFUND.
            Assert.Equal(((int)BillRoutingOption.BRO_REFUND, (int)BillRoutingOption.BRO_ESCROW, (int)BillRoutingOption.BRO_REFUND, (int)BillRoutingOption.BRO_REFUND, (int)BillRoutingOption.BRO_ESCROW),
                (table.valid, table.validUnfit, table.suspect, table.forgery, table.unknown));
            // The argument's type is checked only at run time: a routing table compiles as an
            // argument but fails the cast.
            Assert.Throws<InvalidCastException>(() => bnr.SetCapabilities(routing));
        }

        [Fact]
        public void OtherSettingsReachTheDevice()
        {
            bnr.RecognitionResult = (RecognitionResult)2;
            bnr.SpecialConfiguration = "LOW_POWER=1";
            bnr.PreventativeMaintenanceCompleted((PreventativeMaintenanceLevel)1);

            Assert.Equal(2, Stub.stub_GetRecognitionResult());
            Assert.Equal("LOW_POWER=1", Marshal.PtrToStringAnsi(Stub.stub_GetSpecialConfiguration()));
            // A negative maintenance level is refused with an API error.
            Assert.Throws<BnrApiException>(() => bnr.PreventativeMaintenanceCompleted((PreventativeMaintenanceLevel)(-1)));
        }

        [Fact]
        public void AddDenominationAcceptsNewNotes()
        {
            string path = TempFile("10000 EUR\n");
            // One denomination line in the file gives a count of 1, and afterwards a 10000 EUR
            // note is accepted and stored in the cashbox.
            Assert.Equal(1, bnr.AddDenomination(path));
            File.Delete(path);

            bnr.CashInStart();
            Stub.stub_InsertNote(10000, "EUR");
            var order = Assert.IsType<XfsCashOrder>(CompletionData(bnr.CashIn(), 6122));
            Assert.Equal(10000, order.Denomination.Cashbox);

            // The file has been deleted by now, so the same call throws.
            Assert.Throws<BnrApiException>(() => bnr.AddDenomination(path));
        }

        [Fact]
        public void ReportsAreWrittenWithTheUnits()
        {
            string audit = Path.GetTempFileName();
            string history = Path.GetTempFileName();
            bnr.SetLoaderCuContent("LO1", 123);

            bnr.GenerateAuditReport(audit);
            bnr.SaveHistoryReport(history);

            string text = File.ReadAllText(audit);
            Assert.Contains("RE3", text);
            Assert.Contains("123", text);
            Assert.Contains("LO1", File.ReadAllText(history));
            File.Delete(audit);
            File.Delete(history);
            // A path in a folder that does not exist makes the report fail with an API error.
            Assert.Throws<BnrApiException>(() => bnr.GenerateAuditReport("/nonexistent/dir/audit.txt"));
        }

        [Fact]
        public void SessionNeedsASignatureAndAnInstalledKey()
        {
            Assert.Equal(BnrApiErrorCode.InvalidParameter, Assert.Throws<BnrApiException>(() => bnr.StartSession(60, null)).Code);
            Assert.Equal(BnrApiErrorCode.InvalidParameter, Assert.Throws<BnrApiException>(() => bnr.StartSession(60, new byte[0])).Code);
            // A non-empty signature is still refused while no key is installed.
            Assert.Throws<BnrApiException>(() => bnr.StartSession(60, new byte[] { 1, 2 }));

            string certificate = TempFile("certificate");
            bnr.InstallKey(certificate);
            File.Delete(certificate);
            bnr.StartSession(60, new byte[] { 1, 2 });
            Assert.Equal(1, Stub.stub_IsSessionOpen());

            bnr.StopSession();
            Assert.Equal(0, Stub.stub_IsSessionOpen());
            // Stopping a session that is not open is refused.
            Assert.Throws<BnrApiException>(() => bnr.StopSession());
        }

        [Fact]
        public void KeysNeedAFileAndASignature()
        {
            Assert.Throws<BnrApiException>(() => bnr.InstallKey("/nonexistent/certificate"));
            Assert.Equal(BnrApiErrorCode.InvalidParameter, Assert.Throws<BnrApiException>(() => bnr.ResetKey(new byte[0])).Code);

            string certificate = TempFile("certificate");
            bnr.InstallKey(certificate);
            File.Delete(certificate);
            // ResetKey with a non-empty signature removes the installed key.
            bnr.ResetKey(new byte[] { 7 });

            Assert.Equal(0, Stub.stub_IsKeyInstalled());
        }

        [Fact]
        public void MaintenanceCommandsRun()
        {
            int selfTest = bnr.SelfTest();
            bnr.Reboot();

            Assert.Null(CompletionData(selfTest, 6113));
            // Reboot ends by reporting the module array, as Open does, so that array is the last
            // status recorded.
            Assert.IsType<Module.Module[]>(statuses.Last().Data);
        }
    }
}

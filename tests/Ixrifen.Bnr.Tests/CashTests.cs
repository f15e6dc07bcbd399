/*
 * Drives cash operations through the fixture and checks each one by the completion or status it
 * raises. The returned identification id selects the completion, and then its operation number and
 * its cash order are asserted. Note values come from the unit map below, so an order's item sums
 * can be checked against the requested amount.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Ixrifen.Bnr.Tests
{
    /// <summary>
    /// Cash-in transaction, denominate, dispense, present, retract and reject.
    /// </summary>
    public class CashTests : BnrTest
    {
        // Logical cash unit numbers of the stand-in's dispensable units and their note values.
        static readonly Dictionary<int, int> UnitValues = new Dictionary<int, int> { { 1, 1000 }, { 2, 2000 }, { 3, 500 } };

        /// <summary>
        /// Adds value times count over the order's items; an item whose unit is missing from
        /// UnitValues throws KeyNotFoundException.
        /// </summary>
        static int SumOfItems(XfsCashOrder order)
        {
            return order.Denomination.Items.Sum(item => UnitValues[item.Unit] * item.Count);
        }

        [Fact]
        public void CashInOfTwoNotesAndRollback()
        {
            bnr.CashInStart();
            Stub.stub_InsertNote(1000, "EUR");
            Stub.stub_InsertNote(2000, "EUR");
            int id = bnr.CashIn();

            var order = Assert.IsType<XfsCashOrder>(CompletionData(id, 6122));
            Assert.Equal(3000, order.Denomination.Amount);
            Assert.Equal(2, order.Denomination.Items.Sum(item => item.Count));
            Assert.Equal("EUR", order.Currency.CurrencyCode);
            Assert.Equal(-2, order.Currency.Exponent);
            Assert.Contains(order, cashOrders);

            // The rollback must give back exactly the notes that were taken in, unit for unit.
            int rollbackId = bnr.CashInRollback();

            var returned = Assert.IsType<XfsCashOrder>(CompletionData(rollbackId, 6108));
            Assert.Equal(3000, returned.Denomination.Amount);
            Assert.Equal(order.Denomination.Items.Select(i => (i.Unit, i.Count)), returned.Denomination.Items.Select(i => (i.Unit, i.Count)));
        }

        [Fact]
        public void CashInEndStoresTheNotesForDispense()
        {
            bnr.CashInStart();
            for (int i = 0; i < 5; i++)
            {
                Stub.stub_InsertNote(2000, "EUR");
            }
            bnr.CashIn();
            var stored = Assert.IsType<XfsCashOrder>(CompletionData(bnr.CashInEnd(), 6107));
            Assert.Equal(10000, stored.Denomination.Amount);

            // The stand-in starts with ten 2000 notes, so 30000 needs the five stored ones.
            var order = Assert.IsType<XfsCashOrder>(CompletionData(bnr.Dispense(30000, "EUR"), 6123));
            // The ten starting notes plus the five stored ones make 15 of unit 2, and 15 × 2000 =
            // 30000, so the whole amount comes from that unit.
            Assert.Equal(15, order.Denomination.Items.Single(item => item.Unit == 2).Count);
        }

        [Fact]
        public void DispenseGivesItemsThatAddUpToTheAmount()
        {
            int id = bnr.Dispense(3500, "EUR");

            var order = Assert.IsType<XfsCashOrder>(CompletionData(id, 6123));
            Assert.Equal(3500, order.Denomination.Amount);
            // With units worth 1000, 2000 and 500, an amount of 3500 can be made as, for example,
            // 2000 + 1000 + 500; the check only needs the items to add up.
            Assert.Equal(3500, SumOfItems(order));
        }

        [Fact]
        public void AmountThatCannotBeMadeThrowsXfsException()
        {
            // No note is worth less than 500, so 250 cannot be made, and 1000000 is refused as
            // well.
            var ex = Assert.Throws<BnrXfsException>(() => bnr.Dispense(250, "EUR"));
            Assert.Equal((BnrXfsErrorCode)1100, ex.Code);
            Assert.Throws<BnrXfsException>(() => bnr.Denominate(1000000, "EUR"));
            // A refused request raises no completion, and Open raised none either, so the list
            // stays empty.
            Assert.Empty(completions);
        }

        [Fact]
        public void DenominateByListOfItems()
        {
            // The expected pairs show that the constructor takes the count before the unit: two of
            // unit 1 and one of unit 3 give 2 × 1000 + 500 = 2500.
            int id = bnr.Denominate(new List<XfsDenominationItem> { new XfsDenominationItem(2, 1), new XfsDenominationItem(1, 3) });

            var order = Assert.IsType<XfsCashOrder>(CompletionData(id, 6124));
            Assert.Equal(2500, order.Denomination.Amount);
            Assert.Equal(new[] { (1, 2), (3, 1) }, order.Denomination.Items.Select(i => (i.Unit, i.Count)).OrderBy(i => i.Item1));
        }

        [Fact]
        public void DenominateRejectsItemsBeyondTheNativeArray()
        {
            // Repeat puts the same item instance into the list 21 times; only the length is
            // refused, with InvalidParameter rather than an XFS error.
            var items = Enumerable.Repeat(new XfsDenominationItem(1, 1), 21).ToList();

            var ex = Assert.Throws<BnrApiException>(() => bnr.Denominate(items));
            Assert.Equal(BnrApiErrorCode.InvalidParameter, ex.Code);
        }

        [Fact]
        public void PresentThenRetractAndReject()
        {
            bnr.Dispense(1500, "EUR");
            int presentId = bnr.Present();
            var presented = Assert.IsType<XfsCashOrder>(CompletionData(presentId, 6125));
            // Taking the presented notes raises status 6192 with the cash order that was taken,
            // and that order must match what Present completed with.
            var taken = Assert.IsType<XfsCashOrder>(Assert.Single(statuses, s => s.Status == (StatusChanged)6192).Data);
            Assert.Equal(presented.Denomination.Amount, taken.Denomination.Amount);
            Assert.Equal(1500, SumOfItems(taken));

            // Retract and Reject each act on a fresh denomination and both complete under
            // operation 6126; a rejected amount is reported in the Cashbox field.
            bnr.Denominate(2000, "EUR");
            var retracted = Assert.IsType<XfsCashOrder>(CompletionData(bnr.Retract(), 6126));
            Assert.Equal(2000, retracted.Denomination.Amount);
            bnr.Denominate(500, "EUR");
            var rejected = Assert.IsType<XfsCashOrder>(CompletionData(bnr.Reject(), 6126));
            Assert.Equal(500, rejected.Denomination.Cashbox);
        }

        [Fact]
        public void CashInDecodesEveryIntermediateKind()
        {
            bnr.CashInStart();
            Stub.stub_InsertNote(700, "EUR");
            Stub.stub_InsertNote(1000, "USD");
            Stub.stub_InsertNote(5000, "EUR");
            int id = bnr.CashIn("EUR");

            // The 700 note and the USD note are refused, each reported under reason 6209 with its
            // value as data, while the 5000 note goes to the cashbox.
            Assert.Equal(new object[] { 700, 1000 }, intermediates.Where(i => i.Reason == (IntermediateEvents)6209).Select(i => i.Data));
            var batch = Assert.IsType<XfsCashOrder>(Assert.Single(intermediates, i => i.Reason == (IntermediateEvents)3000).Data);
            Assert.Equal(5000, batch.Denomination.Cashbox);
            // Every intermediate event carries the id and operation of the CashIn that caused it.
            Assert.All(intermediates, i => Assert.Equal((id, (OperationId)6122), (i.Id, i.Operation)));
            // The batch order and the completion order both reach CashOccuredEvent.
            Assert.Equal(2, cashOrders.Count);

            // RE3 holds 20 of its 500 notes: the 481st note of 1000 finds it full.
            for (int i = 0; i < 481; i++)
            {
                Stub.stub_InsertNote(1000, "EUR");
            }
            // Only this second CashIn raises reason 3001, so Assert.Single holds; the event's data
            // names the full unit.
            bnr.CashIn();
            Assert.Equal("RE3", Assert.Single(intermediates, i => i.Reason == (IntermediateEvents)3001).Data);
        }

        [Fact]
        public void CashInWaitsForNotesUntilCancelled()
        {
            bnr.CashInStart();
            // With no notes inserted, CashIn does not complete, so its id stays absent until
            // Cancel ends it with result 1102 and an empty order.
            int id = bnr.CashIn();
            Assert.DoesNotContain(completions, c => c.Id == id);

            bnr.Cancel();

            var completion = Assert.Single(completions, c => c.Id == id);
            Assert.Equal((id, (BnrXfsErrorCode)1102), (completion.Id, completion.Result));
            Assert.Equal(0, ((XfsCashOrder)completion.Data).Denomination.Amount);
        }

        [Fact]
        public void OperationsWithoutDataCompleteWithNull()
        {
            int eject = bnr.Eject();
            int park = bnr.Park();
            bnr.CancelWaitingCashTaken();

            // Operations that carry no cash complete with null data, each checked under its own
            // operation number.
            Assert.Null(CompletionData(eject, 6111));
            Assert.Null(CompletionData(park, 6112));
        }
    }
}

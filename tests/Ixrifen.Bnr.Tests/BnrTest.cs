/*
 * Base fixture for device tests: each instance resets the native stub, attaches handlers to the
 * four static Bnr events and opens the device. Every event is appended to a list, and tests search
 * those lists by identification id, status or reason. Dispose detaches the handlers and resets the
 * stub again.
 */
using System;
using System.Collections.Generic;

namespace Ixrifen.Bnr.Tests
{
    /// <summary>
    /// Resets the stand-in, opens the device and records what the four static events carry.
    /// </summary>
    public abstract class BnrTest : IDisposable
    {
        protected readonly Bnr bnr = new Bnr();
        /// <summary>
        /// Each record keeps only what the tests assert on: extendedResult is dropped everywhere,
        /// and result is dropped for statuses.
        /// </summary>
        protected readonly List<(StatusChanged Status, object Data)> statuses = new List<(StatusChanged, object)>();
        protected readonly List<(int Id, OperationId Operation, BnrXfsErrorCode Result, object Data)> completions = new List<(int, OperationId, BnrXfsErrorCode, object)>();
        protected readonly List<(int Id, OperationId Operation, IntermediateEvents Reason, object Data)> intermediates = new List<(int, OperationId, IntermediateEvents, object)>();
        protected readonly List<XfsCashOrder> cashOrders = new List<XfsCashOrder>();

        protected BnrTest()
        {
            // The reset comes before subscribing and opening, so the records start with whatever
            // Open itself raises, such as the module array status.
            Stub.stub_Reset();
            Bnr.StatusOccuredEvent += OnStatus;
            Bnr.OperationCompletedEvent += OnCompleted;
            Bnr.IntermediateOccuredEvent += OnIntermediate;
            Bnr.CashOccuredEvent += OnCash;
            bnr.Open();
        }

        void OnStatus(StatusChanged status, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data) => statuses.Add((status, data));
        void OnCompleted(int id, OperationId operation, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data) => completions.Add((id, operation, result, data));
        void OnIntermediate(int id, OperationId operation, IntermediateEvents reason, object data) => intermediates.Add((id, operation, reason, data));
        void OnCash(XfsCashOrder cashOrder) => cashOrders.Add(cashOrder);

        /// <summary>
        /// The data of the one completion that carries this identification id.
        /// </summary>
        protected object CompletionData(int id, int operationId)
        {
            // Assert.Single fails when no completion, or more than one, carries the id, so a
            // caller also proves that the operation completed exactly once.
            var completion = Xunit.Assert.Single(completions, c => c.Id == id);
            Xunit.Assert.Equal((OperationId)operationId, completion.Operation);
            return completion.Data;
        }

        public void Dispose()
        {
            // The events are static, so without detaching, a finished test's handlers would keep
            // recording into its lists during later tests.
            Bnr.StatusOccuredEvent -= OnStatus;
            Bnr.OperationCompletedEvent -= OnCompleted;
            Bnr.IntermediateOccuredEvent -= OnIntermediate;
            Bnr.CashOccuredEvent -= OnCash;
            Stub.stub_Reset();
        }
    }
}

/*
 * Runs a short session against the native library. It subscribes to the static status and
 * completion events and opens the device. It prints the main module and the spine status, takes
 * two notes in, dispenses and presents 3500, and then shows how a dispense that cannot be paid
 * surfaces as an exception.
 */
using System;
using System.Runtime.InteropServices;
using Ixrifen.Bnr;

namespace Ixrifen.Bnr.Example
{
    /// <summary>
    /// Opens the device on the stand-in of stubs/ and prints what a few jobs return.
    /// </summary>
    static class Program
    {
        // Stand-in only: a customer's hand putting a note in the inlet.
        [DllImport("bnr")]
        static extern int stub_InsertNote(int value, string currencyCode);

        /// <summary>
        /// Formats event data for printing: a cash order becomes its amount, its currency and one
        /// "unit N xC" per item, for example "3000 EUR: unit 1 x1 unit 2 x1". Any other object
        /// falls back to ToString, and null gives "no data".
        /// </summary>
        static string Describe(object data)
        {
            XfsCashOrder order = data as XfsCashOrder;
            if (order == null)
            {
                return data == null ? "no data" : data.ToString();
            }
            string text = order.Denomination.Amount + " " + order.Currency.CurrencyCode + ":";
            foreach (XfsDenominationItem item in order.Denomination.Items)
            {
                text += " unit " + item.Unit + " x" + item.Count;
            }
            return text;
        }

        static void Main()
        {
            // The handlers are attached before Open, so the status raised while opening is printed
            // too; array data is shown only by its length.
            Bnr.StatusOccuredEvent += (status, result, extendedResult, data) =>
                Console.WriteLine("status " + (int)status + ": " + (data is Array ? ((Array)data).Length + " modules" : Describe(data)));
            Bnr.OperationCompletedEvent += (id, operation, result, extendedResult, data) =>
                Console.WriteLine("operation " + (int)operation + " #" + id + " result " + (int)result + ": " + Describe(data));

            using (Bnr bnr = new Bnr())
            {
                bnr.Open();
                Console.WriteLine("main module: " + bnr.MainModule.Id.ToString("X") + " " + bnr.MainModule);
                Console.WriteLine(bnr.Spine.Status);

                bnr.CashInStart();
                // The notes go in before CashIn, because a cash-in with nothing inserted waits for
                // notes until it is cancelled.
                stub_InsertNote(1000, "EUR");
                stub_InsertNote(2000, "EUR");
                bnr.CashIn("EUR");
                bnr.CashInEnd();

                bnr.Dispense(3500, "EUR");
                bnr.Present();

                try
                {
                    bnr.Dispense(250, "EUR");
                }
                catch (BnrException ex)
                {
                    // The handler prints the concrete exception type's name, so the catch shows
                    // which error range the failure came from.
                    Console.WriteLine("dispense 250: " + ex.GetType().Name + " " + ex.Message);
                }
            }
        }
    }
}

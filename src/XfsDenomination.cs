/*
 * Managed form of a denomination: an amount, a cashbox share and an array of (count, unit) items.
 * The internal constructor copies all three from a native structure. The public constructor starts
 * with zeros and a null item array, which callers fill through the Items setter.
 */
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    public class XfsDenominationItem
    {
        int _unit;
        int _count;

        /// <summary>
        /// The parameter order is count, then unit, the reverse of the field declarations; the
        /// native copy below passes them in this same order.
        /// </summary>
        public XfsDenominationItem(int count, int unit)
        {
            _count = count;
            _unit = unit;
        }

        [Description("bill count")]
        public int Count
        {
            get
            {
                return _count;
            }
        }
        [Description("unit number")]
        public int Unit
        {
            get
            {
                return _unit;
            }
        }

    }

    public class XfsDenomination
    {
        XfsDenominationItem[] _items;
        [Description("Assets used for denominate ")]
        public XfsDenominationItem[] Items
        {
            get
            {
                return _items;
            }
            // The setter stores the caller's array itself, not a copy.
            set
            {
                _items = value;
            }
        }

        int _amount;
        [Description("The amount to be denominate")]
        public int Amount
        {
            get
            {
                return _amount;
            }
        }

        int _cashbox;
        [Description("CashBox amount expressed in mdu’s")]
        public int Cashbox
        {
            get
            {
                return _cashbox;
            }
        }


        /// <summary>
        /// Items stays null until it is set, so callers must check for null before iterating.
        /// </summary>
        public XfsDenomination()
        {
            _amount = 0;
            _cashbox = 0;
            _items = null;
        }

        /// <summary>
        /// Copies the native denomination: its amount, cashbox share and one item per unit.
        /// </summary>
        internal unsafe XfsDenomination(global::XfsDenomination* denomination)
        {
            _amount = denomination->amount;
            _cashbox = denomination->cashbox;
            global::XfsDenominationItem* items = (global::XfsDenominationItem*)denomination->items;
            // size sets both the array length and how many native items are read, so the native
            // buffer must hold at least that many entries. Each count and unit is cast to int.
            _items = new XfsDenominationItem[denomination->size];
            for (int i = 0; i < _items.Length; i++)
            {
                _items[i] = new XfsDenominationItem((int)items[i].count, (int)items[i].unit);
            }
        }
    }

}

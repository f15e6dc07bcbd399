/*
 * Pairs a currency code string with the exponent that scales integer amounts; the internal
 * constructor copies both from native data.
 */
using System;
using System.ComponentModel;

namespace Ixrifen.Bnr
{
    /// <summary>
    /// Currency of an amount; Exponent scales integer amounts, -2 meaning hundredths.
    /// </summary>
    public class XfsCurrency
    {
        String _currencyCode;
        [Description("ISO code (3 letters). 3 spaces if not significant")]
        public String CurrencyCode
        { 
            get
            {
                return _currencyCode;
            }
        }
        /// <summary>
        /// An amount is the integer times ten to this power, so with -2 an amount of 1250 stands
        /// for 12.50.
        /// </summary>
        int _exponent;
        [Description("determines the MDU. -2 for euro or dollar, for instance")]
        public int Exponent
        {
            get
            {
                return _exponent;
            }
        }

        internal unsafe XfsCurrency(sbyte* currencyCode, int exponent)
        {
            // new String(sbyte*) reads ANSI bytes up to the first zero byte, so the native code
            // buffer must be terminated.
            _currencyCode = new String(currencyCode);
            _exponent = exponent;
        }

    }
}

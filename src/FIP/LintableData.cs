/*
 * Stores an index, a frequency and a k-factor as typed fields and gives string properties that
 * format them for display and parse edited text back, ignoring text that fails to parse.
 */
using System;

namespace DrasaNex.FIP
{
    class LintableData
    {
        public int index;
        public decimal frequency;
        public decimal kFactor;

        public LintableData(int _index, decimal _frequency, decimal _kFactor)
        {
            index = _index;
            frequency = _frequency;
            kFactor = _kFactor;
        }

        public string Index
        {
            get { return index.ToString(); }
            set
            {
                int v;

                if (int.TryParse(value, out v))
                {
                    index = v;
                }
            }
        }
        public string Frequency
        {
            get { return frequency.ToString("F3"); }
            // Parsing uses the current culture, so the decimal separator must match it; any
            // rejected text leaves the old frequency unchanged.
            set
            {
                decimal v;

                if (decimal.TryParse(value, out v))
                {
                    frequency = v;
                }
            }
        }
        public string KFactor
        {
            // F4 pads or rounds to four decimals for display only: a k-factor of 2.5 reads as
            // "2.5000".
            get { return kFactor.ToString("F4"); }
            set
            {
                decimal v;

                if (decimal.TryParse(value, out v))
                {
                    kFactor = v;
                }
            }
        }
    }
}

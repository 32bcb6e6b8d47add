/*
 * Holds one table row of an index, a frequency and a k-factor as numbers, and shows each as a
 * string property for display or editing. Getters format the stored value, and setters parse the
 * text and store it.
 */
using System;

namespace DrasaNex.RT50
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
            get
            {
                return index.ToString();
            }
            set
            {
                int idx;
                // Text that does not parse, such as "abc" or an empty string, leaves the stored
                // index unchanged without raising an error.
                bool isNumber = int.TryParse(value, out idx);
                if (isNumber == true)
                {
                    index = idx;
                }

            }
        }

        public string Frequency
        {
            get
            {
                // Shows three decimals, so 12.34567 displays as "12.346", while the field keeps
                // full precision.
                return frequency.ToString("F3");
            }
            set
            {

                decimal freq;
                bool isNumber = decimal.TryParse(value, out freq);
                if (isNumber == true)
                {
                    frequency = freq;
                }

            }
        }

        public string KFactor
        {
            get
            {
                // Shows four decimals, so 0.5 displays as "0.5000".
                return kFactor.ToString("F4");
            }
            set
            {
                decimal kFact;
                bool isNumber = decimal.TryParse(value, out kFact);
                if (isNumber == true)
                {
                    kFactor = kFact;
                }

            }
        }

    }
}

/*
 * Holds an index, a frequency and a k-factor as typed public fields, and exposes each as a string
 * property that formats the value on read and parses text back on write, keeping the previous
 * value when parsing fails.
 */
using System;
using DrasaNex;
using System.Windows.Forms;

namespace DrasaNex.Cerberus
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
            // Text that int.TryParse rejects, such as "abc" or an empty string, is silently
            // dropped and the old index is kept.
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
            // F3 rounds only the returned text: a stored 1.23456 reads as "1.235" while the field
            // keeps every digit.
            get { return frequency.ToString("F3"); }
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

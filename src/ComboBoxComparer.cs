/*
 * Orders strings with StringLogicalComparer, ascending or reversed, for use as a non-generic
 * IComparer.
 */
namespace DrasaNex
{
    using System.Collections;
    using System.Windows.Forms;

    internal class ComboBoxComparer : IComparer
    {
        private bool ascending;

        public ComboBoxComparer(bool isAscending)
        {
            this.ascending = isAscending;
        }

        public int Compare(object x, object y)
        {
            int num;
            // Both arguments must be strings or null; any other type throws InvalidCastException.
            string param1 = (string)x;
            string param2 = (string)y;
            if (this.ascending)
            {
                num = StringLogicalComparer.Compare(param1, param2);
            }
            else
            {
                // Descending order swaps the arguments instead of negating the result.
                num = StringLogicalComparer.Compare(param2, param1);
            }
            return num;
        }
    }
}

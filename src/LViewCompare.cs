/*
 * Orders ListView items for sorting. One comparer compares the text of a chosen subitem column,
 * the other compares each item's Tag as text, and both use StringLogicalComparer. Descending order
 * comes from swapping the two operands, not from negating the result.
 */
using System.Collections;
using System.Windows.Forms;

namespace DrasaNex
{
    class ListViewComparer : IComparer
    {
        private int column;
        private bool ascending;
        public ListViewComparer(int sortColumn, bool isAscending)
        {
            ascending = isAscending;
            column = sortColumn;
        }

        /// <summary>
        /// Both arguments are cast to ListViewItem, so this only works on item collections; column
        /// must be a valid subitem index for every item.
        /// </summary>
        public int Compare(object x, object y)
        {
            int returnVal;

            ListViewItem left = (ListViewItem)x;
            ListViewItem right = (ListViewItem)y;

            if (ascending)
                returnVal = StringLogicalComparer.Compare(left.SubItems[column].Text, right.SubItems[column].Text);
            else
                returnVal = StringLogicalComparer.Compare(right.SubItems[column].Text, left.SubItems[column].Text);
            return returnVal;
        }
    }

    class ListViewTagComparer : IComparer
    {
        private bool ascending;
        public ListViewTagComparer(bool isAscending)
        {
            ascending = isAscending;
        }

        /// <summary>
        /// ToString is called on each Tag, so every item sorted this way needs a non-null Tag.
        /// </summary>
        public int Compare(object x, object y)
        {
            int returnVal;

            ListViewItem left = (ListViewItem)x;
            ListViewItem right = (ListViewItem)y;

            if (ascending)
                returnVal = StringLogicalComparer.Compare(left.Tag.ToString(), right.Tag.ToString());
            else
                returnVal = StringLogicalComparer.Compare(right.Tag.ToString(), left.Tag.ToString());
            return returnVal;
        }
    }
}

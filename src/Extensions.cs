using System.Reflection;
using System.Windows.Forms;

namespace Extensions
{
    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// Moves the caret to the end of the text and scrolls it into view.
        /// </summary>
        public static void ScrollToBottom(this RichTextBox box)
        {
            box.SelectionStart = box.TextLength;
            box.ScrollToCaret();
        }
    }
}

namespace DrasaNex
{
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// Sets the grid's protected DoubleBuffered property to reduce flicker while it scrolls.
        /// </summary>
        public static void DoubleBuffered(this DataGridView grid, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, setting, null);
        }
    }
}

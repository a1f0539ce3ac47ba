/*
 * Orders ListView rows by the text in one subitem column, negating the string comparison unless
 * ascending order was asked for.
 */
using System;
using System.Windows.Forms;

namespace TASK
{
    class ListViewItemComparer : System.Collections.IComparer
    {
        private readonly int col;
        /// <summary>
        /// Only the two-argument constructor sets this, so the other constructors leave it false
        /// and sort descending.
        /// </summary>
        private readonly Boolean ascending;

        public ListViewItemComparer()
        {
            this.col = 0;
        }

        public ListViewItemComparer(int column)
        {
            this.col = column;
        }

        public ListViewItemComparer(int column, bool a_flag)
        {
            this.col = column;
            this.ascending = a_flag;
        }

        public int Compare(Object x, Object y)
        {
            int result;

            // Both objects must be ListViewItems with a subitem at col, or the cast or index
            // throws.
            result = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);

            if (ascending == false)
            {
                return result * -1;
            }
            else
            {
                return result;
            }
      }
    }
}

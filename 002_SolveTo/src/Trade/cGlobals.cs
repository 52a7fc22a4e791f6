/*
 * Repaints the body of a DataGridView after its data changes, leaving the column header strip out
 * of the invalidated area; frmLevel2 calls it after resetting the grid's row count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;

using UIConfig;

namespace SolveTo.Trade
{
    public static class cGlobals
    {
        public static void InvalidateDataGrid(ref DataGridView dtgView)
        {
            try
            {
                // When there are no rows or columns, or nothing is on screen, there is nothing to
                // redraw, so the method returns.
                if (dtgView.RowCount <= 0 || dtgView.ColumnCount <= 0 || dtgView.FirstDisplayedCell == null)
                    return;
                int iC = dtgView.FirstDisplayedCell.ColumnIndex;
                int iR = dtgView.FirstDisplayedCell.RowIndex;
                int nCCnt = dtgView.DisplayedColumnCount(true);         // число задействованных стобцов при включенном даже не дисплэйных
                int nRCnt = dtgView.DisplayedRowCount(true);            // число задействованных строк при включенном даже не дисплэйных

                // The region starts just below the headers: for a 472 by 373 client area with
                // 23-pixel headers it is 0, 23, 472, 350.
                Rectangle rect = new System.Drawing.Rectangle(
                        dtgView.ClientRectangle.Left,
                        dtgView.ClientRectangle.Top + dtgView.ColumnHeadersHeight,
                        dtgView.ClientRectangle.Right - dtgView.ClientRectangle.Left,
                        dtgView.ClientRectangle.Bottom - (dtgView.ClientRectangle.Top + dtgView.ColumnHeadersHeight));
                dtgView.Invalidate(rect);
            }
            catch (Exception)
            {
                // If building the region throws, the whole control is repainted instead.
                dtgView.Invalidate();
            }
        }
    }
}

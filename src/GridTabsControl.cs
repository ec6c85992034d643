/*
 * User control holding five grid tabs; on load it selects tabPage1, the second tab, and calls the
 * local Refresh, ignoring any exception.
 */
using System;
using System.Windows.Forms;
using Weighing.Comm;

public sealed partial class GridTabsControl : UserControl
{
    public GridTabsControl()
    {
        InitializeComponent();
    }

    private void LedgerSettleHistoryView_load(object sender, EventArgs e)
    {
        try
        {
            tabControl1.SelectedIndex = 1;
            Refresh();
        }
        catch (Exception)
        {

        }
    }


    private void Refresh()
    {
    }
}

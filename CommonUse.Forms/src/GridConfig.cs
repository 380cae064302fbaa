/*
 * Lets the user pick which sheet columns are visible. It builds a tree from the headers of every
 * column, shows it in a titled dialog, and applies the checked state only after OK.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using CommonUse;
using CommonUse.Spread9;

using CommonUse.Forms;

using CommonUse.Language;


namespace CommonUse.Forms
{
    public class GridConfig
    {
        public static void ColViewSetting(SheetView sheet,String title)
        {
            ViewSettingForm t = new ViewSettingForm();
            t.Title = title;
            TreeView tempView = null;
            tempView = SpGridHelper.CreateTreeFromColumnHead(sheet, 0, sheet.ColumnCount - 1);

            t.Tree = tempView;

            // ShowDialog blocks until the dialog closes. Any result other than OK leaves every
            // column's visibility as it was.
            DialogResult r = t.ShowDialog();
            if (r == DialogResult.OK)
            {
                //Tree上设定的，Check为载Sheet上做自动设定。
                SpGridHelper.SetColVisibleByTreeSetting(sheet, t.Tree);
            }
        }
    }
}

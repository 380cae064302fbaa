/*
 * A modal list of required versions. The caller sets Company, calls SetColumnCount, then adds one
 * string array per module with AddVersionInfo before showing the form. The first cell of a row
 * becomes the item text and the rest its sub-items. OK, Enter and Escape all close the form with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>The versions that the system requires, one row per module, under the company name.</summary>
    public class RequirementsForm : Form
    {
        readonly Label label_company = new Label();
        readonly ListView listView_versions = new ListView();
        readonly Button button_ok = new Button();

        public RequirementsForm()
        {
            label_company.Dock = DockStyle.Top;
            label_company.Height = 24;
            label_company.TextAlign = ContentAlignment.MiddleLeft;
            listView_versions.Name = "listView_versions";
            listView_versions.Dock = DockStyle.Fill;
            listView_versions.View = View.Details;
            listView_versions.HeaderStyle = ColumnHeaderStyle.None;
            listView_versions.FullRowSelect = true;
            listView_versions.GridLines = true;
            button_ok.Text = "OK";
            button_ok.Dock = DockStyle.Bottom;
            button_ok.DialogResult = DialogResult.OK;
            AcceptButton = button_ok;
            CancelButton = button_ok;
            // The Fill list is added first so it takes only what the top label and bottom button
            // leave.
            Controls.Add(listView_versions);
            Controls.Add(label_company);
            Controls.Add(button_ok);
            Padding = new Padding(8);
            ClientSize = new Size(520, 300);
            Text = "System Requirements";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Load += (s, e) => LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public string Company { set { label_company.Text = value; } }

        public void SetColumnCount(int n)
        {
            // Clearing the columns leaves rows already added in place; each new column is 120
            // pixels wide and has no header text.
            listView_versions.Columns.Clear();
            for (int i = 0; i < n; i++) listView_versions.Columns.Add(string.Empty, 120);
        }

        /// <summary>Adds one row; cells past the column count are not shown.</summary>
        public void AddVersionInfo(string[] row)
        {
            // A null or empty row adds nothing. Example: with two columns, {"A", "1.0", "x"} shows
            // A and 1.0.
            if (row == null || row.Length == 0) return;
            listView_versions.Items.Add(new ListViewItem(row));
        }
    }
}

using System.Windows.Forms;
using C1.Win.C1Command;

namespace CommonUse.COne
{
    /// <summary>
    /// Hosts forms in the pages of a C1DockingTab, one form to a page. A page is found by the form
    /// it hosts, not by its caption, so a renamed page is still found.
    /// </summary>
    public class Helper_C1DockingTab
    {
        public static C1DockingTabPage CreateTabPage(string text)
        {
            C1DockingTabPage page = new C1DockingTabPage();
            page.Text = text;
            return page;
        }

        /// <summary>
        /// The form becomes a borderless, visible child filling the page. TopLevel must be false
        /// before the form is added to Controls, because WinForms rejects a top-level child.
        /// </summary>
        public static void AddFormToTabPage(Form form, C1DockingTabPage page)
        {
            if (form == null || form.IsDisposed || page == null || page.IsDisposed)
                return;
            form.FormBorderStyle = FormBorderStyle.None;
            form.TopLevel = false;
            form.Visible = true;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
        }

        public static void AddTabPageToTab(C1DockingTabPage page, C1DockingTab tab)
        {
            if (page == null || tab == null)
                return;
            tab.Controls.Add(page);
        }

        /// <summary>The selection goes through the tab, so its SelectedIndexChanging handler may refuse it.</summary>
        public static void SelectPage(C1DockingTabPage page, C1DockingTab tab)
        {
            if (page == null || tab == null)
                return;
            tab.SelectedTab = page;
        }

        /// <summary>The page of the tab that hosts the form, or null.</summary>
        public static C1DockingTabPage FindTabPage(Form form, C1DockingTab tab)
        {
            if (form == null || tab == null)
                return null;
            foreach (C1DockingTabPage page in tab.TabPages)
            {
                if (page.Controls.Contains(form))
                    return page;
            }
            return null;
        }

        public static bool FindForm(Form form, C1DockingTab tab)
        {
            return FindTabPage(form, tab) != null;
        }

        /// <summary>The form the page hosts, or null when it hosts none.</summary>
        public static Form GetForm(C1DockingTabPage page)
        {
            if (page == null)
                return null;
            foreach (Control control in page.Controls)
            {
                Form form = control as Form;
                if (form != null)
                    return form;
            }
            return null;
        }

        /// <summary>Detaches the hosted form from the page; the form is neither hidden nor closed.</summary>
        public static void RemoveFormFromTabPage(C1DockingTabPage page)
        {
            Form form = GetForm(page);
            if (form != null)
                page.Controls.Remove(form);
        }

        /// <summary>
        /// Takes the page out of the tab. The page keeps its form and is not disposed, so the form
        /// can later be added to a new page.
        /// </summary>
        public static void RemoveTabPageFromTab(C1DockingTabPage page, C1DockingTab tab)
        {
            if (page == null || tab == null)
                return;
            tab.Controls.Remove(page);
        }

        /// <summary>Detaches the form from its page, then removes and disposes the emptied page.</summary>
        public static void RemoveFormAndTabPage(Form form, C1DockingTab tab)
        {
            C1DockingTabPage page = FindTabPage(form, tab);
            if (page == null)
                return;
            page.Controls.Remove(form);
            RemoveTabPageFromTab(page, tab);
            page.Dispose();
        }
    }
}

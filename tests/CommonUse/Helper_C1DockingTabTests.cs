/*
 * Checks Helper_C1DockingTab, which hosts forms inside pages of a docking tab. Dock repeats the
 * find-or-create sequence: look the form up; if it is not found, create a page titled with the
 * form's caption, put the form in it and add the page to the tab; then select the page. The tests
 * show that lookups go by the form a page holds, not by its caption. Removing a page and removing
 * a form are separate steps with different effects on the form.
 */
using System.Windows.Forms;
using C1.Win.C1Command;
using CommonUse.COne;
using Xunit;

public class Helper_C1DockingTabTests
{
    // Docks a form the way MainForm.ShowForm_Right and FloatForm.AddPage do.
    private static C1DockingTabPage Dock(Form form, C1DockingTab tab)
    {
        C1DockingTabPage page = Helper_C1DockingTab.FindTabPage(form, tab);
        // Without this check, docking the same form twice would add a second page.
        if (page == null)
        {
            page = Helper_C1DockingTab.CreateTabPage(form.Text);
            Helper_C1DockingTab.AddFormToTabPage(form, page);
            Helper_C1DockingTab.AddTabPageToTab(page, tab);
        }
        Helper_C1DockingTab.SelectPage(page, tab);
        return page;
    }

    [Fact]
    public void FormIsFoundByItsPageNotByCaption()
    {
        using (C1DockingTab tab = new C1DockingTab())
        using (Form other = new Form { Text = "A" })
        {
            // a, b and other all share the caption "A", so only the hosted form can tell their
            // pages apart.
            Form a = new Form { Text = "A" }, b = new Form { Text = "A" };
            C1DockingTabPage pageA = Dock(a, tab);
            C1DockingTabPage pageB = Dock(b, tab);
            // Putting the form in a page makes it a child control instead of a top-level window.
            Assert.False(a.TopLevel);
            Assert.Same(pageB, tab.SelectedTab);
            // A renamed page (MainForm's ModifyTabPageName) is still found; docking again only selects it.
            pageA.Text = "renamed";
            Assert.Same(pageA, Dock(a, tab));
            Assert.Equal(2, tab.TabPages.Count);
            Assert.Same(pageA, tab.SelectedTab);
            Assert.Same(b, Helper_C1DockingTab.GetForm(pageB));
            // other was never docked, even though its caption matches.
            Assert.False(Helper_C1DockingTab.FindForm(other, tab));
        }
    }

    [Fact]
    public void RemoveFormAndTabPageDetachesFormAndDropsOnlyItsPage()
    {
        using (C1DockingTab tab = new C1DockingTab())
        using (Form a = new Form())
        {
            Dock(a, tab);
            C1DockingTabPage pageB = Dock(new Form(), tab);
            // The form is detached but not disposed, and only its own page is dropped.
            Helper_C1DockingTab.RemoveFormAndTabPage(a, tab);
            Assert.Null(a.Parent);
            Assert.False(a.IsDisposed);
            Assert.Equal(new[] { pageB }, tab.TabPages);
            // A form that is not docked changes nothing.
            Helper_C1DockingTab.RemoveFormAndTabPage(a, tab);
            Assert.Equal(1, tab.TabPages.Count);
        }
    }

    [Fact]
    public void RemovedPageKeepsItsFormSoItCanBeDockedAgain()
    {
        // MainForm hides its logo with RemoveTabPageFromTab(FindTabPage(...)) and docks it again later.
        using (C1DockingTab tab = new C1DockingTab())
        {
            Form logo = new Form();
            C1DockingTabPage old = Dock(logo, tab);
            // Dropping the page leaves the form inside it, so GetForm on the old page still
            // returns logo.
            Helper_C1DockingTab.RemoveTabPageFromTab(Helper_C1DockingTab.FindTabPage(logo, tab), tab);
            Assert.Equal(0, tab.TabPages.Count);
            Assert.Same(logo, Helper_C1DockingTab.GetForm(old));
            // Removing again finds no page and does nothing.
            Helper_C1DockingTab.RemoveTabPageFromTab(Helper_C1DockingTab.FindTabPage(logo, tab), tab);
            // The old page is no longer in the tab, so a new page is made. Moving the form into it
            // leaves the old page empty.
            C1DockingTabPage again = Dock(logo, tab);
            Assert.NotSame(old, again);
            Assert.Null(Helper_C1DockingTab.GetForm(old));
            // FloatForm.DelPage detaches the form before dropping the page.
            Helper_C1DockingTab.RemoveFormFromTabPage(again);
            Assert.Null(logo.Parent);
            Assert.False(Helper_C1DockingTab.FindForm(logo, tab));
            // Once detached, logo belongs to no page, so it is disposed here.
            logo.Dispose();
        }
    }
}

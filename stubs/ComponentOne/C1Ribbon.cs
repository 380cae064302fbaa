// Stand-in for the ComponentOne ribbon (C1.Win.C1Ribbon), written from this project's callers:
// LanguageManage walks a ribbon's application menu, quick access toolbar, toolbar, tabs, groups
// and items to translate their texts. Only that object model is here; nothing in the project
// builds a ribbon, so it draws nothing.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class RibbonItem
    {
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public string Description { get; set; }
    }

    public class RibbonItemCollection : Collection<RibbonItem>
    {
    }

    public class RibbonLabel : RibbonItem
    {
    }

    public class RibbonButton : RibbonItem
    {
    }

    public class RibbonSplitButton : RibbonButton
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class RibbonMenu : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class RibbonListItem : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class RibbonGroup : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class RibbonTab : RibbonItem
    {
        public Collection<RibbonGroup> Groups { get; } = new Collection<RibbonGroup>();
    }

    public class RibbonApplicationMenu : RibbonItem
    {
        public RibbonItemCollection LeftPaneItems { get; } = new RibbonItemCollection();
        public RibbonItemCollection RightPaneItems { get; } = new RibbonItemCollection();
    }

    public class RibbonConfigToolBar : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class C1Ribbon : Control
    {
        public RibbonApplicationMenu ApplicationMenu { get; } = new RibbonApplicationMenu();
        public RibbonItem Qat { get; } = new RibbonItem();
        public RibbonConfigToolBar ConfigToolBar { get; } = new RibbonConfigToolBar();
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();

        /// <summary>Redraws the ribbon after its texts and tooltips have changed.</summary>
        public void UpdateToolTip()
        {
            Invalidate();
        }
    }
}

/*
 * Hosts other forms as closable pages of one docking tab control, showing this window when a page
 * is added and hiding it once the last page is gone. AddPage reuses or creates the page for a
 * form, selects it and copies the form's text to the window title. DelPage detaches the form and
 * removes its page without closing the form. Closing a page through its close box, or closing the
 * whole window, detaches each hosted form and then hides and closes it. The selection handler
 * keeps the window title in step with the selected page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelroRio
{
    public class FloatForm : Form
    {
        /// <summary>
        /// 由设计器使用的必需变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Single tab container filling the window; all page bookkeeping goes through it and the
        /// helper calls.
        /// </summary>
        private global::C1.Win.C1Command.C1DockingTab c1DockingTab_container;

        public FloatForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding a form that is already hosted does not create a second page; it only reselects
        /// the existing page and updates the title.
        /// </summary>
        public void AddPage(Form form)
        {
            C1.Win.C1Command.C1DockingTabPage tabPage =
                CommonUse.COne.Helper_C1DockingTab.FindTabPage(form, this.c1DockingTab_container);
            if (tabPage == null)
            {
                tabPage = CommonUse.COne.Helper_C1DockingTab.CreateTabPage(form.Text);
                CommonUse.COne.Helper_C1DockingTab.AddFormToTabPage(form, tabPage);
                CommonUse.COne.Helper_C1DockingTab.AddTabPageToTab(tabPage, this.c1DockingTab_container);
            }

            CommonUse.COne.Helper_C1DockingTab.SelectPage(tabPage, this.c1DockingTab_container);
            this.Text = form.Text;

            // Show is called only when the window is hidden, so an already visible window is left
            // as it is.
            if (!Visible)
            {
                Show();
            }
        }

        /// <summary>
        /// Forms not held by this container are ignored. The form itself stays open here, unlike on
        /// the close-box path.
        /// </summary>
        public void DelPage(Form form)
        {
            if (!CommonUse.COne.Helper_C1DockingTab.FindForm(form, this.c1DockingTab_container))
            {
                return;
            }

            C1.Win.C1Command.C1DockingTabPage tabPage =
                CommonUse.COne.Helper_C1DockingTab.FindTabPage(form, this.c1DockingTab_container);

            if (tabPage == null)
            {
                return;
            }

            CommonUse.COne.Helper_C1DockingTab.RemoveFormFromTabPage(tabPage);
            CommonUse.COne.Helper_C1DockingTab.RemoveTabPageFromTab(tabPage, this.c1DockingTab_container);

            // Hiding rather than closing keeps the window and its tab container available for
            // later AddPage calls.
            if (c1DockingTab_container.TabPages.Count == 0)
            {
                Hide();
            }
        }

        /// <summary>
        /// Returns before reading SelectedTab when no page is left.
        /// </summary>
        private void c1DockingTab_container_SelectedTabChanged(object sender, EventArgs e)
        {
            if (c1DockingTab_container.TabPages.Count == 0)
            {
                return;
            }

            this.c1DockingTab_container.ScrollToSelectedTab();
            this.Text = c1DockingTab_container.SelectedTab.Text;
        }

        /// <summary>
        /// By this point the page has been removed, so a count of zero means the last page was
        /// closed.
        /// </summary>
        private void c1DockingTab_container_TabPageClosed(object sender, C1.Win.C1Command.TabPageEventArgs e)
        {
            if (c1DockingTab_container.TabPages.Count == 0)
            {
                Hide();
            }
        }

        /// <summary>
        /// Detaches the hosted form before hiding and closing it. Returns early when there are no
        /// pages, the page has no controls, or the helper yields no form.
        /// </summary>
        private void c1DockingTab_container_TabPageClosing(object sender, C1.Win.C1Command.TabPageCancelEventArgs e)
        {
            if (c1DockingTab_container.TabPages.Count == 0)
            {
                return;
            }

            if (e.TabPage.Controls.Count == 0)
            {
                return;
            }

            Form form = CommonUse.COne.Helper_C1DockingTab.GetForm(e.TabPage);
            if (form == null)
            {
                return;
            }

            CommonUse.COne.Helper_C1DockingTab.RemoveFormFromTabPage(e.TabPage);
            form.Visible = false;
            form.Close();
        }

        /// <summary>
        /// Every page is detached, and its form is hidden and closed if one was found, so hosted
        /// forms do not outlive the window.
        /// </summary>
        private void FloatForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (C1.Win.C1Command.C1DockingTabPage tabPage in this.c1DockingTab_container.Controls)
            {
                Form form = CommonUse.COne.Helper_C1DockingTab.GetForm(tabPage);
                CommonUse.COne.Helper_C1DockingTab.RemoveFormFromTabPage(tabPage);
                if (form != null)
                {
                    form.Visible = false;
                    form.Close();
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.c1DockingTab_container = new C1.Win.C1Command.C1DockingTab();
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab_container)).BeginInit();
            this.SuspendLayout();
            // 
            // c1DockingTab_container
            // 
            this.c1DockingTab_container.Animate = false;
            this.c1DockingTab_container.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.c1DockingTab_container.CanAutoHide = true;
            this.c1DockingTab_container.CanCloseTabs = true;
            this.c1DockingTab_container.CanMoveTabs = true;
            this.c1DockingTab_container.CloseBox = C1.Win.C1Command.CloseBoxPositionEnum.AllPages;
            this.c1DockingTab_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1DockingTab_container.HotTrack = true;
            this.c1DockingTab_container.KeepClosedPages = false;
            this.c1DockingTab_container.Location = new System.Drawing.Point(0, 0);
            this.c1DockingTab_container.Name = "c1DockingTab_container";
            this.c1DockingTab_container.ShowTabList = true;
            this.c1DockingTab_container.ShowToolTips = true;
            this.c1DockingTab_container.Size = new System.Drawing.Size(851, 598);
            this.c1DockingTab_container.TabIndex = 23;
            this.c1DockingTab_container.TabLayout = C1.Win.C1Command.ButtonLayoutEnum.WordBased;
            this.c1DockingTab_container.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.Fit;
            this.c1DockingTab_container.TabsSpacing = 5;
            this.c1DockingTab_container.TextDirection = C1.Win.C1Command.TabTextDirectionEnum.Horizontal;
            this.c1DockingTab_container.SelectedTabChanged += new System.EventHandler(this.c1DockingTab_container_SelectedTabChanged);
            this.c1DockingTab_container.TabPageClosing += new C1.Win.C1Command.TabPageCancelEventHandler(this.c1DockingTab_container_TabPageClosing);
            this.c1DockingTab_container.TabPageClosed += new C1.Win.C1Command.TabPageEventHandler(this.c1DockingTab_container_TabPageClosed);
            // 
            // FloatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 598);
            this.Controls.Add(this.c1DockingTab_container);
            this.Name = "FloatForm";
            this.ShowIcon = false;
            this.Text = "IndependentForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FloatForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.c1DockingTab_container)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

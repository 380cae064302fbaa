/*
 * Shows the results of a module card scan in a read-only grid bound to the private table dt_,
 * whose columns the constructor creates to match the grid columns. SetSysInfoTable clears that
 * table and refills it row by row through AddCardInfo. AddCardInfo puts an icon beside each module
 * name that is not operable or needs an upgrade, and sets one of two flags. Load reads those flags
 * once to keep or remove the note panels under the grid, so the table should be filled before the
 * form loads. SetLockState later rewrites the lock text of one row, and DialogModel switches
 * between dialog and form styles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUse.Forms
{
    /// <summary>
    /// 系统扫描卡结果窗口
    /// </summary>
    public class ModuleInfoForm : Form
    {
        /// <summary>
        /// SetLockState receives these values as int and only tells Unlock apart from the other
        /// two.
        /// </summary>
        public enum Lock_Status
        {
            Unlock,
            MyLock,
            OtherLock
        }

        #region 控件命名
        private Label label2;
        private Label label1;

        private Label label4;
        private PictureBox pictureBox_lite;
        private Panel panel_lite;

        private Label label3;
        private PictureBox pictureBox_overdue;
        private Panel panel_overdue;

        private FlowLayoutPanel flowLayoutPanel1;
        private DataGridView dataGridView_info;
        private DataGridViewTextBoxColumn HWVersion;
        private Panel panel_ok;
        private Button OK;
        private Label label5;
        private DataGridViewTextBoxColumn Slot;
        private CommonUse.Controls.DataGridViewTextAndImageColumn ModuleName;
        private DataGridViewTextBoxColumn FWVersion;
        private DataGridViewTextBoxColumn FPGAVersion;
        private DataGridViewTextBoxColumn PROMVersion;
        private DataGridViewTextBoxColumn PCBVersion;
        private DataGridViewTextBoxColumn LockStatus;
        private DataGridViewTextBoxColumn SN;
        private DataGridViewTextBoxColumn MAC;
        private DataGridViewTextBoxColumn PHYVersion;
        #endregion


        #region //数据表格数据

        /// <summary>
        /// The grid's only data source. SetSysInfoTable, AddCardInfo and SetLockState edit it, and
        /// the bound grid follows each change.
        /// </summary>
        System.Data.DataTable dt_ = new System.Data.DataTable();
        #endregion


        #region 是否存在失效卡与受限卡

        /// <summary>
        /// Set only by AddCardInfo and read only in Load, so rows added after the form has loaded
        /// do not change which notes are shown.
        /// </summary>
        bool exist_UnOperable_card = false;
        bool exist_overdue_card = false;

		/// <summary>
		/// Read only in Load, so setting ShowSlot after the form has loaded leaves column 0 as it
		/// is.
		/// </summary>
		bool show_slot = true;
        #endregion

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 扫描卡结果
        /// </summary>
        public ModuleInfoForm()
        {
            InitializeComponent();

            dataGridView_info.DataSource = dt_;

            dt_.Columns.Add("Slot", typeof(string));
            // Holds a TextAndImageCellValue so the custom ModuleName column can draw the name with
            // an icon. Column names here must match the grid columns' DataPropertyName values.
            dt_.Columns.Add("ModuleName", typeof(CommonUse.Controls.TextAndImageCellValue) );
            dt_.Columns.Add("FWVersion", typeof(string));
            dt_.Columns.Add("FPGAVersion", typeof(string));
            dt_.Columns.Add("PROMVersion", typeof(string));
            dt_.Columns.Add("PCBVersion", typeof(string));
            dt_.Columns.Add("LockStatus", typeof(string));
            dt_.Columns.Add("SN", typeof(string));
            dt_.Columns.Add("MAC", typeof(string));
            dt_.Columns.Add("PHYVersion", typeof(string));

            // Designer texts are in English, so translation starts from En.
            Language.LanguageManage.ChangeLanguage(Language.LanguageManage.LanguageType.English,
                Language.LanguageManage.CurrentLanguageType, this);
        }

		/// <summary>
		/// 是否显示插框序号
		/// </summary>
		public bool ShowSlot
		{
			get 
			{ 
				return show_slot;
			}
			set
			{ 
				show_slot = value; 
			}
		}

        /// <summary>
        /// Replaces every shown row with the rows of dt. Each source row needs the columns
        /// AddCardInfo reads, including Operable and VersionValid; a missing column throws. The two
        /// warning flags are only ever set, never reset here.
        /// </summary>
        public void SetSysInfoTable(DataTable dt)
        {
            // Clearing first means a second call replaces the rows rather than appending to them.
            // An empty dt leaves the grid empty.
            dt_.Rows.Clear();

            foreach (DataRow dr in dt.Rows)
            {
                AddCardInfo(dr);
            }
        }

        /// <summary>
        /// Copies one scanned card into dt_ and picks the icon shown beside its module name. The
        /// icon also sets the flag that decides which note panel Load keeps.
        /// </summary>
        void AddCardInfo(DataRow row)
        {
            string Slot_no = row["Slot"].ToString();
            // Convert.ToBoolean accepts a bool or a "True"/"False" string. A DBNull value throws
            // InvalidCastException and stops the loop in SetSysInfoTable partway through.
            bool Operable = Convert.ToBoolean(row["Operable"]);
            // Holds the inverse of the source column: true when the row's VersionValid is false,
            // which marks the card for upgrade.
            bool VersionValid = !Convert.ToBoolean(row["VersionValid"]);
            string Model = row["ModuleName"].ToString();
            string FWVersion = row["FWVersion"].ToString();
            string FPGAVersion = row["FPGAVersion"].ToString();
            string PROMVersion = row["PROMVersion"].ToString();
            string PCBVersion = row["PCBVersion"].ToString();
            string strLock = row["LockStatus"].ToString();
            string SN = row["SN"].ToString();
            string MAC = row["MAC"].ToString();
            string PHYVersion = row["PHYVersion"].ToString();

            // A new cell value is made for each row. Its image is left unset for a card that is
            // operable and version-valid, so that row shows the name alone.
            CommonUse.Controls.TextAndImageCellValue ModuleName = new CommonUse.Controls.TextAndImageCellValue();
            ModuleName.Text = Model;

            //这张卡不可操作
            if (!Operable)
            {
                ModuleName.image = CommonUse.Forms.Properties.Resources.unuse;
                exist_UnOperable_card = true;
            }
            else if (VersionValid)    //卡版本已经过期
            {
                ModuleName.image = CommonUse.Forms.Properties.Resources.not_available;
                exist_overdue_card = true;
            }
            
            DataRow dr = dt_.NewRow();
            // Each of these checks passes for the columns the constructor adds.
            if (dt_.Columns.Contains("Slot")) dr["Slot"] = Slot_no;
            if (dt_.Columns.Contains("ModuleName")) dr["ModuleName"] = ModuleName;
            if (dt_.Columns.Contains("FWVersion")) dr["FWVersion"] = FWVersion;
            if (dt_.Columns.Contains("FPGAVersion")) dr["FPGAVersion"] = FPGAVersion;
            if (dt_.Columns.Contains("PROMVersion")) dr["PROMVersion"] = PROMVersion;
            if (dt_.Columns.Contains("PCBVersion")) dr["PCBVersion"] = PCBVersion;
            if (dt_.Columns.Contains("LockStatus")) dr["LockStatus"] = strLock;
            if (dt_.Columns.Contains("SN")) dr["SN"] = SN;
            if (dt_.Columns.Contains("MAC")) dr["MAC"] = MAC;
            if (dt_.Columns.Contains("PHYVersion")) dr["PHYVersion"] = PHYVersion;

            // Adding the row to the bound table shows it in the grid straight away.
            dt_.Rows.Add(dr);
        }

        private void ModuleInfoForm_Load(object sender, EventArgs e)
        {
            dataGridView_info.Font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // Column headers are hidden. Column 0 holds the slot number and stays frozen while
            // scrolling sideways.
            if (dataGridView_info.ColumnCount != 0)
            {
                dataGridView_info.Columns[0].Frozen = true;
                dataGridView_info.Columns[0].DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				// Column 0 is Slot because of the order of the designer's AddRange call.
				if (!show_slot)
					dataGridView_info.Columns[0].Visible = false;
            }
            
            // Row 0 is frozen and shaded like the Slot column, so it stays in view when scrolling
            // down.
            if (dataGridView_info.RowCount != 0)
            {
                dataGridView_info.Rows[0].Frozen = true;
                dataGridView_info.Rows[0].Selected = false;
                dataGridView_info.Rows[0].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
                dataGridView_info.Rows[0].DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }



            // Counts the note panels still shown, from 0 to 2. Each removed panel lowers the count
            // by one.
            int height = 2;

            // Removing a panel from the top-down flow, and not only hiding it, lets the remaining
            // note move up into the first row.
            if (!exist_overdue_card)
            {
                panel_overdue.Visible = false;
                flowLayoutPanel1.Controls.Remove(panel_overdue);

                height--;
            }

            if (!exist_UnOperable_card)
            {
                panel_lite.Visible = false;
                flowLayoutPanel1.Controls.Remove(panel_lite);

                height--;
            }

            // With neither flag set, the whole note area is hidden and the Fill-docked grid takes
            // its space.
            if (height == 0)
            {
                flowLayoutPanel1.Visible = false;
            }
            else
            {
                // Each note takes half of the designer height. With 48 px and one note shown, 1 *
                // (48 / 2) = 24 px. Docking to Bottom sets the width.
                flowLayoutPanel1.Size = new System.Drawing.Size(-1, height * (flowLayoutPanel1.Size.Height / 2));
            }
        }

        /// <summary>
        /// 对话框方式 (点击ok退出,MaximizeBox = true; FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;)
        /// </summary>
        public bool DialogModel
        {
            // The property has no getter. Each assignment reapplies the style, so the last value
            // set wins.
            set
            {
                if (value)
                {
                    UIStyle.SetToDialogStyle(this);
                    this.MaximizeBox = true;
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    // The OK button's DialogResult is Cancel, so clicking it closes a modal dialog
                    // with Cancel.
                    this.panel_ok.Visible = true;
                }
                else
                {
                    // Hiding panel_ok removes the OK button, so in this mode the form has no
                    // button of its own to close it.
                    UIStyle.SetToFormStyle(this);
                    this.panel_ok.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets the lock text of row bid. Any value other than Unlock, including MyLock and
        /// OtherLock, shows "Lock".
        /// </summary>
        public void SetLockState(byte bid, int lock_status)
        {
            // With exactly two rows, the update always goes to row 1.
            if (dt_.Rows.Count == 2) bid = 1;
            // With no rows, Count - 1 is -1, so every bid returns here.
            if (bid > dt_.Rows.Count-1)
                return;

            // bid is a byte, so only rows 0 to 255 can be addressed.
            DataRow dr = dt_.Rows[bid];
            // The text passes through LanguageManage.L, so it follows the current language like
            // the texts the constructor translates.
            if (lock_status == (int)Lock_Status.Unlock)
                dr["LockStatus"] = Language.LanguageManage.L("Unlock");
            else
                dr["LockStatus"] = Language.LanguageManage.L("Lock");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面布局
        /// <summary>
        /// Docking goes from the last control added to the first. label1 docks at the top with
        /// label2 below it. panel_ok docks at the bottom with flowLayoutPanel1 above it, and the
        /// grid fills the rest, which matches the designer locations 0, 24, 385 and 337.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle slotCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle moduleNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fwVersionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fpgaVersionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle promVersionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle pcbVersionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle lockStatusCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle snCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle macCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle phyVersionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_overdue = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox_overdue = new System.Windows.Forms.PictureBox();
            this.panel_lite = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox_lite = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView_info = new System.Windows.Forms.DataGridView();
            this.Slot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModuleName = new CommonUse.Controls.DataGridViewTextAndImageColumn();
            this.FWVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPGAVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PROMVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PCBVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LockStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHYVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_ok = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.panel_overdue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_overdue)).BeginInit();
            this.panel_lite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lite)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_info)).BeginInit();
            this.panel_ok.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Module Information";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(650, 2);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            // 
            // panel_overdue
            // 
            this.panel_overdue.Controls.Add(this.label3);
            this.panel_overdue.Controls.Add(this.pictureBox_overdue);
            this.panel_overdue.Location = new System.Drawing.Point(0, 22);
            this.panel_overdue.Margin = new System.Windows.Forms.Padding(0);
            this.panel_overdue.Name = "panel_overdue";
            this.panel_overdue.Size = new System.Drawing.Size(628, 22);
            this.panel_overdue.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(550, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "The module cards with the red icon need to be upgraded FPGA/Firmware versions to match system requirements.";
            // 
            // pictureBox_overdue
            // 
            this.pictureBox_overdue.Image = CommonUse.Forms.Properties.Resources.not_available;
            this.pictureBox_overdue.Location = new System.Drawing.Point(4, 4);
            this.pictureBox_overdue.Name = "pictureBox_overdue";
            this.pictureBox_overdue.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_overdue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_overdue.TabIndex = 0;
            this.pictureBox_overdue.TabStop = false;
            // 
            // panel_lite
            // 
            this.panel_lite.Controls.Add(this.label4);
            this.panel_lite.Controls.Add(this.pictureBox_lite);
            this.panel_lite.Location = new System.Drawing.Point(0, 0);
            this.panel_lite.Margin = new System.Windows.Forms.Padding(0);
            this.panel_lite.Name = "panel_lite";
            this.panel_lite.Size = new System.Drawing.Size(628, 22);
            this.panel_lite.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(438, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "The module cards with this icon can't be reserved, They only support specific applications.";
            // 
            // pictureBox_lite
            // 
            this.pictureBox_lite.Image = CommonUse.Forms.Properties.Resources.unuse;
            this.pictureBox_lite.Location = new System.Drawing.Point(4, 4);
            this.pictureBox_lite.Name = "pictureBox_lite";
            this.pictureBox_lite.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_lite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_lite.TabIndex = 0;
            this.pictureBox_lite.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel_lite);
            this.flowLayoutPanel1.Controls.Add(this.panel_overdue);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 337);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(650, 48);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // dataGridView_info
            // 
            this.dataGridView_info.AllowUserToAddRows = false;
            this.dataGridView_info.AllowUserToDeleteRows = false;
            this.dataGridView_info.AllowUserToResizeColumns = false;
            this.dataGridView_info.AllowUserToResizeRows = false;
            this.dataGridView_info.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_info.ColumnHeadersVisible = false;
            this.dataGridView_info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Slot,
            this.ModuleName,
            this.FWVersion,
            this.FPGAVersion,
            this.PROMVersion,
            this.PCBVersion,
            this.LockStatus,
            this.SN,
            this.MAC,
            this.PHYVersion});
            this.dataGridView_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_info.Location = new System.Drawing.Point(0, 26);
            this.dataGridView_info.Name = "dataGridView_info";
            this.dataGridView_info.ReadOnly = true;
            this.dataGridView_info.RowHeadersVisible = false;
            this.dataGridView_info.RowTemplate.Height = 23;
            this.dataGridView_info.Size = new System.Drawing.Size(650, 311);
            this.dataGridView_info.TabIndex = 6;
            // 
            // Slot
            // 
            this.Slot.DataPropertyName = "Slot";
            slotCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            slotCellStyle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Slot.DefaultCellStyle = slotCellStyle;
            this.Slot.Frozen = true;
            this.Slot.HeaderText = "Slot No.";
            this.Slot.Name = "Slot";
            this.Slot.ReadOnly = true;
            // 
            // ModuleName
            // 
            this.ModuleName.DataPropertyName = "ModuleName";
            moduleNameCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ModuleName.DefaultCellStyle = moduleNameCellStyle;
            this.ModuleName.HeaderText = "Module Name";
            this.ModuleName.Image = null;
            this.ModuleName.Name = "ModuleName";
            this.ModuleName.ReadOnly = true;
            this.ModuleName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ModuleName.Width = 150;
            // 
            // FWVersion
            // 
            this.FWVersion.DataPropertyName = "FWVersion";
            fwVersionCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FWVersion.DefaultCellStyle = fwVersionCellStyle;
            this.FWVersion.HeaderText = "Firmware Version";
            this.FWVersion.Name = "FWVersion";
            this.FWVersion.ReadOnly = true;
            this.FWVersion.Width = 120;
            // 
            // FPGAVersion
            // 
            this.FPGAVersion.DataPropertyName = "FPGAVersion";
            fpgaVersionCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FPGAVersion.DefaultCellStyle = fpgaVersionCellStyle;
            this.FPGAVersion.HeaderText = "FPGA Version";
            this.FPGAVersion.Name = "FPGAVersion";
            this.FPGAVersion.ReadOnly = true;
            this.FPGAVersion.Width = 120;
            // 
            // PROMVersion
            // 
            this.PROMVersion.DataPropertyName = "PROMVersion";
            promVersionCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PROMVersion.DefaultCellStyle = promVersionCellStyle;
            this.PROMVersion.HeaderText = "PROM Version";
            this.PROMVersion.Name = "PROMVersion";
            this.PROMVersion.ReadOnly = true;
            this.PROMVersion.Width = 120;
            // 
            // PCBVersion
            // 
            this.PCBVersion.DataPropertyName = "PCBVersion";
            pcbVersionCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PCBVersion.DefaultCellStyle = pcbVersionCellStyle;
            this.PCBVersion.HeaderText = "PCB Version";
            this.PCBVersion.Name = "PCBVersion";
            this.PCBVersion.ReadOnly = true;
            this.PCBVersion.Width = 120;
            // 
            // LockStatus
            // 
            this.LockStatus.DataPropertyName = "LockStatus";
            lockStatusCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LockStatus.DefaultCellStyle = lockStatusCellStyle;
            this.LockStatus.HeaderText = "Lock Status";
            this.LockStatus.Name = "LockStatus";
            this.LockStatus.ReadOnly = true;
            // 
            // SN
            // 
            this.SN.DataPropertyName = "SN";
            snCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SN.DefaultCellStyle = snCellStyle;
            this.SN.HeaderText = "Serial Number";
            this.SN.Name = "SN";
            this.SN.ReadOnly = true;
            this.SN.Width = 120;
            // 
            // MAC
            // 
            this.MAC.DataPropertyName = "MAC";
            macCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MAC.DefaultCellStyle = macCellStyle;
            this.MAC.HeaderText = "MAC Address";
            this.MAC.Name = "MAC";
            this.MAC.ReadOnly = true;
            this.MAC.Width = 120;
            // 
            // PHYVersion
            // 
            this.PHYVersion.DataPropertyName = "PHYVersion";
            phyVersionCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PHYVersion.DefaultCellStyle = phyVersionCellStyle;
            this.PHYVersion.HeaderText = "PHY Version";
            this.PHYVersion.Name = "PHYVersion";
            this.PHYVersion.ReadOnly = true;
            // 
            // panel_ok
            // 
            this.panel_ok.Controls.Add(this.label5);
            this.panel_ok.Controls.Add(this.OK);
            this.panel_ok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_ok.Location = new System.Drawing.Point(0, 385);
            this.panel_ok.Name = "panel_ok";
            this.panel_ok.Size = new System.Drawing.Size(650, 33);
            this.panel_ok.TabIndex = 9;
            this.panel_ok.Visible = false;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(650, 2);
            this.label5.TabIndex = 7;
            // 
            // OK
            // 
            this.OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OK.Location = new System.Drawing.Point(277, 5);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(87, 27);
            this.OK.TabIndex = 6;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // ModuleInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 418);
            this.Controls.Add(this.dataGridView_info);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel_ok);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ModuleInfoForm";
            this.Text = "Module Information";
            this.Load += new System.EventHandler(this.ModuleInfoForm_Load);
            this.panel_overdue.ResumeLayout(false);
            this.panel_overdue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_overdue)).EndInit();
            this.panel_lite.ResumeLayout(false);
            this.panel_lite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_lite)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_info)).EndInit();
            this.panel_ok.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}

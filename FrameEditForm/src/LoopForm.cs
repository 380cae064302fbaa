/*
 * Edits a Loop header's skip count, forward-data flag, forwarding MAC address and receipt number.
 * SetConfig pushes the header's values into the controls, and GetConfig reads them back,
 * converting the numbers to UInt16 and copying the MAC bytes. The forwarding address box is
 * enabled only while Forward Data is checked, through ChangeUI. The MAC box's context menu copies
 * and pastes addresses through CommonUse.Clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUse;

namespace FrameEditForm
{
    public class LoopForm : ProtocolPageFormBase
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CommonUse.Controls.MACTextBox macTextBox_forwarding_address;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_skip_count;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_receipt_number;
        private System.Windows.Forms.CheckBox checkBox_forward_data;
        private System.ComponentModel.IContainer components = null;

        public LoopForm()
        {
            InitializeComponent();
        }

        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            heads_ = heads;
            head_ = head;
            config.headers.Loop head_value = head_ as config.headers.Loop;
            if (head_value == null) return;

            // The checkbox handler is detached while values load, so setting Checked does not
            // trigger it; ChangeUI is called once explicitly instead.
            checkBox_forward_data.CheckedChanged -= new EventHandler(checkBox_forward_data_CheckedChanged);

            ControlHelper.SetValue(numericUpDown_skip_count, Convert.ToDecimal(head_value.skip_count));
            checkBox_forward_data.Checked = head_value.forward_data;
            macTextBox_forwarding_address.MAC = head_value.forwarding_address;
            ControlHelper.SetValue(numericUpDown_receipt_number, Convert.ToDecimal(head_value.receipt_number));
            // Called directly because assigning Checked its current value raises no event, and the
            // box's enabled state still has to match the loaded flag.
            ChangeUI(null, null);

            checkBox_forward_data.CheckedChanged += new EventHandler(checkBox_forward_data_CheckedChanged);
        }

        /// <summary>
        /// Both numeric controls have a maximum of 65535, which keeps Convert.ToUInt16 in range.
        /// Cloning gives the header its own byte array instead of the one the control returned.
        /// </summary>
        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;
            config.headers.Loop head_value = head as config.headers.Loop;
            if (head_value == null) return;

            head_value.skip_count = Convert.ToUInt16(numericUpDown_skip_count.Value);
            head_value.forward_data = checkBox_forward_data.Checked;
            head_value.forwarding_address = (byte[])macTextBox_forwarding_address.MAC.Clone();
            head_value.receipt_number = Convert.ToUInt16(numericUpDown_receipt_number.Value);
        }

        private void ChangeUI(object sender, EventArgs e)
        {
            macTextBox_forwarding_address.Enabled = checkBox_forward_data.Checked;
        }

        private void checkBox_forward_data_CheckedChanged(object sender, EventArgs e)
        {
            ChangeUI(null, null);
        }

        /// <summary>
        /// Only a 6-byte MAC is placed on the clipboard; any other length is ignored.
        /// </summary>
        private void macTextBox_CopyMACEvent(object sender, CommonUse.Controls.MACTextBox.ContextMenuEventArgs e)
        {
            if (e.mac != null && e.mac.Length == 6)
            {
                List<object> items = new List<object>();
                items.Add(e.mac);
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.Mac, items.ToArray());
            }
        }

        /// <summary>
        /// Hands the paste value back through e.mac: the first copied MAC, or null when the
        /// clipboard holds no MAC or an empty list.
        /// </summary>
        private void macTextBox_FetchMACEvent(object sender, CommonUse.Controls.MACTextBox.ContextMenuEventArgs e)
        {
            if (CommonUse.Clipboard.IsMacCopied())
            {
                List<byte[]> items = CommonUse.Clipboard.GetDataAsMACByteList();
                if (items != null && items.Count != 0)
                    e.mac = items[0];
                else
                    e.mac = null;
            }
            else
            {
                e.mac = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Skip count and receipt number are capped at 65535 to fit UInt16. The checkbox's
        /// CheckedChanged is wired here, and SetConfig detaches and reattaches it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.macTextBox_forwarding_address = new CommonUse.Controls.MACTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_skip_count = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_receipt_number = new System.Windows.Forms.NumericUpDown();
            this.checkBox_forward_data = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_skip_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_receipt_number)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.43835F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.56165F));
            this.tableLayoutPanel1.Controls.Add(this.macTextBox_forwarding_address, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_skip_count, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_receipt_number, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_forward_data, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(435, 135);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // macTextBox_forwarding_address
            // 
            this.macTextBox_forwarding_address.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.macTextBox_forwarding_address.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_forwarding_address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_forwarding_address.Enable = true;
            this.macTextBox_forwarding_address.EnableContextMenu = true;
            this.macTextBox_forwarding_address.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_forwarding_address.Location = new System.Drawing.Point(161, 71);
            this.macTextBox_forwarding_address.MAC = new byte[6];
            this.macTextBox_forwarding_address.MACString = "00-00-00-00-00-00";
            this.macTextBox_forwarding_address.Name = "macTextBox_forwarding_address";
            this.macTextBox_forwarding_address.Size = new System.Drawing.Size(148, 22);
            this.macTextBox_forwarding_address.TabIndex = 4;
            this.macTextBox_forwarding_address.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_forwarding_address.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "Forwarding Address";
            // 
            // numericUpDown_skip_count
            // 
            this.numericUpDown_skip_count.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_skip_count.Location = new System.Drawing.Point(161, 5);
            this.numericUpDown_skip_count.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_skip_count.Name = "numericUpDown_skip_count";
            this.numericUpDown_skip_count.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_skip_count.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "Skip Count";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Receipt Number";
            // 
            // numericUpDown_receipt_number
            // 
            this.numericUpDown_receipt_number.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_receipt_number.Location = new System.Drawing.Point(161, 106);
            this.numericUpDown_receipt_number.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_receipt_number.Name = "numericUpDown_receipt_number";
            this.numericUpDown_receipt_number.Size = new System.Drawing.Size(148, 22);
            this.numericUpDown_receipt_number.TabIndex = 6;
            // 
            // checkBox_forward_data
            // 
            this.checkBox_forward_data.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_forward_data.AutoSize = true;
            this.checkBox_forward_data.Location = new System.Drawing.Point(3, 40);
            this.checkBox_forward_data.Name = "checkBox_forward_data";
            this.checkBox_forward_data.Size = new System.Drawing.Size(99, 18);
            this.checkBox_forward_data.TabIndex = 3;
            this.checkBox_forward_data.Text = "Forward Data";
            this.checkBox_forward_data.UseVisualStyleBackColor = true;
            this.checkBox_forward_data.CheckedChanged += new System.EventHandler(this.checkBox_forward_data_CheckedChanged);
            // 
            // LoopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 464);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LoopForm";
            this.Text = "LOOP";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_skip_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_receipt_number)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

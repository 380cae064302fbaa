namespace CommonUse.Forms
{
    partial class GroupMACSetupForm
    {
        private System.Windows.Forms.GroupBox groupBox_mac;
        private CommonUse.Controls.MACTextBox macTextBox_basic_mac;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_step;
        private System.Windows.Forms.RadioButton radioButton_fix;
        private System.Windows.Forms.ComboBox comboBox_exchange_byte;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_step;
        private System.Windows.Forms.RadioButton radioButton_down;
        private System.Windows.Forms.RadioButton radioButton_up;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_step;
        private System.Windows.Forms.Label label_separator;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_manipulate_options;
        private System.Windows.Forms.RadioButton radioButton_from_cursor;
        private System.Windows.Forms.RadioButton radioButton_mask_byte;
        private System.Windows.Forms.RadioButton radioButton_from_head;
        private System.Windows.Forms.RadioButton radioButton_full_pat;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}

/*
 * Derives a list of MAC addresses from one base MAC, a chosen byte position and a step, and
 * previews the list in a one-column grid. The caller sets MACs, and optionally Title, GroupName,
 * CursorPos and EnableFix, before showing the form. Reading MACs back recomputes the list through
 * GenMac. Each option control's change event goes to ChangeUI, which rebuilds the preview. The
 * loaded flag stops that from running before Load has picked the default byte.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonUse.Language;
using FarPoint.Win.Spread;

namespace CommonUse.Forms {
public partial class GroupMACSetupForm : Form {
  /// <summary>
  /// Index where generation starts when From Cursor Position is chosen; it must lie in 0 to
  /// macs_.Count - 1, or RemoveAt in GenMac throws.
  /// </summary>
  public int         CursorPos = 0;
  /// <summary>
  /// Input list set through MACs; its length fixes how many addresses GenMac returns.
  /// </summary>
  private List<byte[]> macs_   = new List<byte[]>();

  public GroupMACSetupForm() {
    InitializeComponent();
    InitGrid();
    UIStyle.SetToDialogStyle(this);
  }  //  public GroupMACSetupForm()

  private void InitGrid() {
    object[,] obj = new object[,] {
      {2, "Value", string.Empty,  120}
    };

    Spread9.SpGridHelper.SetGridDefaultProperty(fpSpread1);
    Spread9.SpGridHelper.SetGridSheetDefaultProperty(fpSpread1_Sheet1);
    Spread9.SpGridHelper.GenColumns(fpSpread1_Sheet1, obj);

    // The preview column is locked so its cells can't be edited.
    fpSpread1.Sheets[0].Columns[0].Locked = true;
  }  //private void InitGrid()

  bool loaded = false;
  /// <summary>
  /// Setting SelectedIndex fires ChangeUI while loaded is still false, so no preview is built; the
  /// explicit call after loaded is set draws the first preview.
  /// </summary>
  private void GroupMACSetupForm_Load(object sender, EventArgs e) {
    comboBox_exchange_byte.SelectedIndex = 0;
    loaded = true;
    ChangeUI(null, null);
    LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English,
                                  LanguageManage.CurrentLanguageType, this);
  }  //private void GroupMACSetupForm_Load(object sender, EventArgs e)

  /// <summary> ウィンドウタイトルの設定 </summary>
  public string Title {
    set {
      Text = value;
    }
  }  //public string Title {

  /// <summary> グループ名の設定 </summary>
  public string GroupName {
    set {
      groupBox_mac.Text = value;
    }
  }  //public string GroupName {

  public List<byte[]> MACs {
    get {
      return GenMac();
    }
    set {
      // Null or empty input is ignored, keeping the previous list.
      if (value == null || value.Count == 0)
        return;

      macs_ = value;
      // ChangeUI is detached while the base MAC takes the first entry, so this assignment doesn't
      // trigger a preview.
      macTextBox_basic_mac.ValueChanged -= ChangeUI;
      macTextBox_basic_mac.MAC = macs_[0];
      macTextBox_basic_mac.ValueChanged += ChangeUI;
    }
  }  //public List<byte[]> MACs

  public bool EnableFix {
    set {
      if (!value) {
        radioButton_fix.CheckedChanged -= ChangeUI;
        radioButton_fix.CheckedChanged -= ChangeUI;
        radioButton_fix.Checked = false;
        radioButton_up.Checked  = true;
        radioButton_fix.CheckedChanged += ChangeUI;
        radioButton_fix.CheckedChanged += ChangeUI;

        // Without Fixed, the step panel keeps only the +/- choice and the step value; passing true
        // changes nothing.
        flowLayoutPanel_step.Controls.Remove(label_step);
        flowLayoutPanel_step.Controls.Remove(radioButton_fix);
        flowLayoutPanel_step.Controls.Remove(label_separator);
      }
    }
  }  //public bool EnableFix {

  public List<byte[]> GenMac() {
    var ret = new List<byte[]>();

    var mac       = macTextBox_basic_mac.MAC;
    // The combo lists byte positions from right to left, so index 0 maps to byte 5 and index 5
    // maps to byte 0.
    var exch_byte = comboBox_exchange_byte.Items.Count - 1 -
                    comboBox_exchange_byte.SelectedIndex;

    // Rounds the step half up, e.g. 2.5 becomes 3.
    decimal step   = decimal.Truncate(numericUpDown_step.Value + new decimal(0.5));

    if (radioButton_from_head.Checked) {
      // The output has one entry per input.
      for (int i = 0; i < macs_.Count; ++i) {
        byte[] tmp = null;

        // Full Pattern starts each entry from the base MAC; Masked Byte keeps the input MAC and
        // copies only the chosen byte from the base.
        if (radioButton_full_pat.Checked) {
          tmp = (byte[])mac.Clone();
        } else if (radioButton_mask_byte.Checked) {
          tmp = (byte[])macs_[i].Clone();
          tmp[exch_byte] = mac[exch_byte];
        }

        // 0〜255に直す
        byte tmp2 = Convert.ToByte((step * i) % (decimal)256);
        if (radioButton_up.Checked)   tmp = Utility.Plus1ByteToSpecifyPos(tmp, exch_byte, tmp2);
        if (radioButton_down.Checked) tmp = Utility.Sub1ByteToSpecifyPos(tmp, exch_byte, tmp2);

        ret.Add(tmp);
      }  //for (int i = 0; i < macs_.Count; ++i)
    } else {
      // Starts from a copy of the input list, then overwrites each slot, walking from CursorPos
      // and wrapping to 0. With 4 entries and CursorPos 2, slots 2, 3, 0 and 1 get offsets 0,
      // step, 2·step and 3·step. This branch uses the step value unrounded.
      ret.AddRange((byte[][])macs_.ToArray().Clone());

      int pos = CursorPos;
      for (int i = 0; i < macs_.Count; ++i) {
        byte[] tmp = null;

        if (radioButton_full_pat.Checked) {
          tmp = (byte[])mac.Clone();
        } else if (radioButton_mask_byte.Checked) {
          tmp = (byte[])macs_[pos].Clone();
          tmp[exch_byte] = mac[exch_byte];
        }
        byte tmp2 = Convert.ToByte((numericUpDown_step.Value * i) % (decimal)256);
        if (radioButton_up.Checked)   tmp = Utility.Plus1ByteToSpecifyPos(tmp, exch_byte, tmp2);
        if (radioButton_down.Checked) tmp = Utility.Sub1ByteToSpecifyPos(tmp, exch_byte, tmp2);

        ret.RemoveAt(pos);
        ret.Insert(pos, tmp);
        ++pos;

        if (pos == macs_.Count)
          pos = 0;
      }  //for (int i = 0; i < macs_.Count; ++i)

    }  //if (radioButton_from_head.Checked) 
    return ret;
  }  //public List<byte[]> GenMac()

  private void ChangeUI(object sender, EventArgs e) {
    // Fixed disables the step box because no offset is applied in that mode.
    numericUpDown_step.Enabled = !radioButton_fix.Checked;
    process_preview(null, null);
  }  //private void ChangeUI(object sender, EventArgs e)

  private void process_preview(object sender, EventArgs e) {
    if (!loaded)
      return;

    fpSpread1.SuspendLayout();

    var m = GenMac();
    if (m == null || m.Count == 0)
      return;

    int n = 0;
    // One row per generated MAC, shown as text in column 0.
    fpSpread1_Sheet1.RowCount = m.Count;
    foreach (var a in m) {
      fpSpread1_Sheet1.Cells[n++, 0].Value = Helper_MAC.MACByteArrayToString(a);
    }
    fpSpread1.ResumeLayout();
  }  //private void process_preview(object sender, EventArgs e)

  private void button_ok_Click(object sender, EventArgs e) {
    // Setting DialogResult closes a form shown with ShowDialog and returns OK to the caller.
    DialogResult = DialogResult.OK;
  }  //private void button_ok_Click(object sender, EventArgs e)

  private void button_cancel_Click(object sender, EventArgs e) {
    DialogResult = DialogResult.Cancel;
  }  //private void button_cancel_Click(object sender, EventArgs e)

}  //public partial class GroupMACSetupForm : Form
}  //namespace CommonUse.Forms

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    public partial class GroupIPv4SetupForm : Form
    {


        /// <summary>
        /// Stays empty until IPs gets a non-empty list; the Load handler's GenIP then lists nothing.
        /// </summary>
        private List<byte[]> ips_ = new List<byte[]>(); // 조합 되기 전 리스트
        public int CursorPos = 0;

        bool loaded = false;

        public GroupIPv4SetupForm()
        {
            InitializeComponent();
            InitGrid();

            UIStyle.SetToDialogStyle(this);
        }

        private void InitGrid()
        {
            object[,] header = { { 2, "Value", string.Empty, 120 } };

            CommonUse.Spread9.SpGridHelper.SetGridDefaultProperty(fpSpread1);
            CommonUse.Spread9.SpGridHelper.SetGridSheetDefaultProperty(fpSpread1_Sheet1);
            CommonUse.Spread9.SpGridHelper.GenColumns(fpSpread1_Sheet1, header);

            fpSpread1.Sheets[0].Columns[0].Locked = true;
        }

        private void GroupMACSetupForm_Load(object sender, EventArgs e)
        {
            // Runs while loaded is false, so the SelectedIndexChanged preview returns early. The
            // preview is then built once below.
            comboBox_exchange_byte.SelectedIndex = 0;

            loaded = true;
            ChangeUI(null, null);

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public string Title { set { Text = value; } }

        public string GroupName { set { groupBox_Name.Text = value; } }

        public List<byte[]> IPs
        {
            // Rebuilt from the current control state on every read.
            get { return GenIP(); }

            set
            {
                // An empty list is ignored and the previous list is kept.
                if (value.Count != 0)
                {
                    ips_ = value;

                    // Detached so that assigning the base IP does not rerun the preview.
                    ipTextBox_basic_ip.ValueChanged -= ChangeUI;
                    ipTextBox_basic_ip.IP = ips_[0];
                    ipTextBox_basic_ip.ValueChanged += ChangeUI;
                }
            }
        }

        public bool EnableFix
        {
            set
            {
                if (value == false)
                {
                    radioButton_fix.CheckedChanged -= ChangeUI;
                    radioButton_fix.CheckedChanged -= ChangeUI;
                    radioButton_fix.Checked = false;
                    radioButton_up.Checked = true;
                    radioButton_fix.CheckedChanged += ChangeUI;
                    radioButton_fix.CheckedChanged += ChangeUI;

                    // 이곳 부분을 없애면 Fixed 옵션이 보여진다.
                    flowLayoutPanel_step.Controls.Remove(label_step);
                    flowLayoutPanel_step.Controls.Remove(radioButton_fix);
                    flowLayoutPanel_step.Controls.Remove(label_separator);
                }
            }
        }


        public List<byte[]> GenIP()
        {
            List<byte[]> result = new List<byte[]>();

            byte[] left_ip = ipTextBox_basic_ip.IP;

            // Combo items list the last byte first, so the index is reversed: with 4 items, index
            // 0 gives byte 3 and index 3 gives byte 0.
            var exchange_byte_x = comboBox_exchange_byte.Items.Count - 1 - comboBox_exchange_byte.SelectedIndex;
            // Rounds the step half up, so 2.5 becomes 3.
            var step = decimal.Truncate(numericUpDown_step.Value + new decimal(0.5));

            //< 시작 지점부터 처리 시작

            if (radioButton_from_head.Checked)
            {
                for (int i = 0; i < ips_.Count; i++)
                {
                    byte[] calc_mac = null;

                    // full pattern : mask와 상관없이 처리
                    if (radioButton_full_pat.Checked)
                    {
                        calc_mac = (byte[])left_ip.Clone();
                    }

                    // mask byte only : byte 하나는 속성을 유지
                    else if (radioButton_mask_byte.Checked)
                    {
                        // Keeps the device's other bytes and takes only the chosen byte from the
                        // base IP.
                        calc_mac = (byte[])ips_[i].Clone();  // 원본 데이터 읽기
                        calc_mac[exchange_byte_x] = left_ip[exchange_byte_x];
                    }

                    // 원하는 숫자만큼 전진 시킨다.
                    byte pos_step = Convert.ToByte((step * i) % 256);  // decimal -> byte 변환, 지속적인 증가를 위해 i

                    // 변경 pattern
                    if (radioButton_up.Checked) calc_mac = Utility.Plus1ByteToSpecifyPos(calc_mac, exchange_byte_x, pos_step);
                    if (radioButton_down.Checked) calc_mac = Utility.Sub1ByteToSpecifyPos(calc_mac, exchange_byte_x, pos_step);

                    result.Add(calc_mac);
                }
            }

            else //< 현재 진행 중이던 위치의 byte 부터 증가/감소 한다.
            {
                // Prefills with the originals so result[cursor] can be set by index. Every slot is
                // overwritten, because cursor visits each index exactly once.
                result.AddRange((byte[][])ips_.ToArray().Clone()); // 원본 아이템 복제 후 그것을 수정할 것임

                // 커서 위치, 이 값을 기준으로 증가/감소 한다.
                var cursor = CursorPos;

                // i counts the distance from CursorPos, so the cursor row gets offset 0. CursorPos
                // must be within 0..Count-1.
                for (int i = 0; i < ips_.Count; i++)
                {
                    byte[] calc_ip = null;

                    // full pattern : mask와 상관없이 처리
                    if (radioButton_full_pat.Checked)
                    {
                        calc_ip = (byte[])left_ip.Clone();
                    }

                    // mask byte only : byte 하나는 속성을 유지
                    else if (radioButton_mask_byte.Checked)
                    {
                        // Reads the device at the cursor position, not at i.
                        calc_ip = (byte[])ips_[cursor].Clone();  // 원본 데이터 읽기
                        calc_ip[exchange_byte_x] = left_ip[exchange_byte_x];
                    }

                    // 원하는 숫자만큼 전진 시킨다.
                    byte pos_step = Convert.ToByte((numericUpDown_step.Value * i) % 256);  // decimal -> byte 변환, 지속적인 증가를 위해 i

                    // 변경 pattern
                    if (radioButton_up.Checked) calc_ip = Utility.Plus1ByteToSpecifyPos(calc_ip, exchange_byte_x, pos_step);
                    if (radioButton_down.Checked) calc_ip = Utility.Sub1ByteToSpecifyPos(calc_ip, exchange_byte_x, pos_step);

                    result[cursor] = calc_ip;

                    cursor++;
                    if (cursor == ips_.Count) { cursor = 0; } // max 값을 넘어서면 0으로 재시작한다.
                }
            }

            return result;
        }

        // UI 변경 적용
        private void ChangeUI(object sender, EventArgs e)
        {
            // With Fixed checked, the step cannot be edited.
            numericUpDown_step.Enabled = !radioButton_fix.Checked; // 진행도 조절 가능불가 

            process_preview(null, null);
        }

        // 프리뷰 처리
        private void process_preview(object sender, EventArgs e)
        {
            if (!loaded) return;

            List<byte[]> list = GenIP();
            if (list == null || list.Count == 0) return;

            int i = 0;

            // Resizing drops rows left over from a longer earlier preview.
            fpSpread1_Sheet1.RowCount = list.Count;

            foreach (var mac in list)
            {
                fpSpread1_Sheet1.Cells[i++, 0].Value = Helper_IP.IPByteArrayToString(mac);
            }

            fpSpread1.ResumeLayout();
        }

        // 적용 클릭
        private void button_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        // 취소 클릭
        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

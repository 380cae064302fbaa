/*
 * Shows a modal message dialog built from WinForms controls, as a replacement for the standard
 * MessageBox. The constructor lays out the controls, passes the form to LanguageManage, shows the
 * requested buttons and icon, then sizes the window from the measured message text. Each button
 * click stores a DialogResult in the result field and closes the form. The static Show overloads
 * create the form, run it with ShowDialog, and return that stored value before the form is
 * disposed. SetButtons must run before the sizing code, because the sizing reads the button count
 * that SetButtons records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonUse.Language;
using CommonUse.Controls;

namespace CommonUse.Forms
{
    /// <summary>
    /// MessageBoxのフォーム。
    /// </summary>
    public class MessageBoxForm : Form
    {
        /// <summary>
        /// Pixel bounds for the message text area; the measured text width and height are clamped
        /// into these ranges before the form size is computed.
        /// </summary>
        private const int text_max_width = 425;
        private const int text_min_width = 100;
        private const int text_max_height = 425;
        private const int text_min_height = 50;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_no;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_yes;
        private System.Windows.Forms.Button button_ignore;
        private System.Windows.Forms.Button button_retry;
        private System.Windows.Forms.Button button_abort;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Set only by OnClick, so closing the dialog any other way, such as with the title bar
        /// button, returns None.
        /// </summary>
        private DialogResult result = DialogResult.None;
        /// <summary>
        /// Count of visible buttons, written by SetButtons; the constructor adds extra width only
        /// when it is 3.
        /// </summary>
        private int bottons_num = 0;
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// CommonUse.Forms.MessageBoxFormのコンストラクタ。
        /// </summary>
        /// <param name="message">表示するメッセージ。</param>
        /// <param name="caption">タイトルバーに表示するテキスト。</param>
        /// <param name="buttons">表示するボタンの指定。</param>
        /// <param name="icon">表示するアイコンの指定。</param>
        public MessageBoxForm(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Must run first, because every later step reads or changes the controls created here.
            InitializeComponent();

            // Runs before the message and caption are assigned, so the text set below is not
            // passed through this call.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);

            FormBorderStyle = FormBorderStyle.FixedDialog;

            // Checked during construction, so a parent attached later does not change the start
            // position.
            if (this.Parent == null)
                StartPosition = FormStartPosition.CenterScreen;
            else
                StartPosition = FormStartPosition.CenterParent;

            MaximizeBox = false;
            MinimizeBox = false;

            label1.Text = message;
            this.Text = caption;

            // Must come before the size calculation, which reads bottons_num.
            SetButtons(buttons);
            SetIcon(icon);

            // Half the gap between outer and client width, plus one; for example, an outer width
            // of 876 and a client width of 860 give 8 + 1 = 9.
            int border_width = (this.Width - this.ClientSize.Width) / 2 + 1;
            int caption_height = SystemInformation.CaptionHeight;

            // Vertical space not taken by text. With designer values, 25 + 25 padding, a 52 pixel
            // panel, a border of 9 and a caption of 23 give 134.
            int bottonspanel_height = label1.Padding.Top + label1.Padding.Bottom + flowLayoutPanel1.Height + border_width + caption_height;
            // Horizontal space not taken by text: picture width 73, left and right padding 15 +
            // 25, and two borders, so with a border of 9 this is 131.
            int label_padding = pictureBox1.Width + label1.Padding.Left + label1.Padding.Right + border_width * 2;

            // The picture box is hidden when there is no icon, so its width is not reserved.
            if (icon == MessageBoxIcon.None)
                label_padding = label_padding - pictureBox1.Width;

            // Without WordBreak this measures the text as unbroken lines, so the width is the
            // natural line width and can exceed the 425 limit.
            System.Drawing.Size measure_text = TextRenderer.MeasureText(label1.Text, label1.Font, new System.Drawing.Size(text_max_width, text_max_height));

            int maxwidth = measure_text.Width;
            // Clamps the width into 100..425; for example, 600 becomes 425 and 40 becomes 100.
            maxwidth = Math.Min(maxwidth, text_max_width);
            maxwidth = Math.Max(maxwidth, text_min_width);

            // Measures again with word wrapping at the clamped width, so long text gets its
            // wrapped height; that height is then clamped into 50..425.
            int maxheight = TextRenderer.MeasureText(label1.Text, label1.Font, new System.Drawing.Size(maxwidth, text_max_height), TextFormatFlags.WordBreak).Height;
            maxheight = Math.Min(maxheight, text_max_height);
            maxheight = Math.Max(maxheight, text_min_height);

            // For example, a clamped text width of 425 plus 131 padding gives 556.
            int width = maxwidth + label_padding;

            // Three buttons need a wider row, so one button width (93) plus 10 is added; the
            // example above grows to 659.
            if (bottons_num == 3)
                width = width + button_cancel.Width + 10;

            // For example, a wrapped text height of 60 plus 134 gives 194; text taller than 425 is
            // not given more room.
            int height = maxheight + bottonspanel_height;

            // The form's designer MinimumSize (300x160) and MaximumSize (1040x800) also bound this
            // size.
            this.Size = new Size(width, height);
        }

        /// <summary>
        /// アイコンの設定を行う。
        /// </summary>
        /// <param name="icon">表示するアイコン。</param>
        private void SetIcon(MessageBoxIcon icon)
        {
            // MessageBoxIcon.Information, Warning, Error and Stop share values with Asterisk,
            // Exclamation and Hand, so these cases also cover those names.
            switch (icon)
            {
                case MessageBoxIcon.None:
                    pictureBox1.Image = null;
                    pictureBox1.Visible = false;
                    break;

                case MessageBoxIcon.Asterisk:
                    pictureBox1.Image = System.Drawing.SystemIcons.Information.ToBitmap();
                    pictureBox1.Visible = true;
                    break;

                case MessageBoxIcon.Exclamation:
                    pictureBox1.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
                    pictureBox1.Visible = true;
                    break;

                case MessageBoxIcon.Hand:
                    pictureBox1.Image = System.Drawing.SystemIcons.Error.ToBitmap();
                    pictureBox1.Visible = true;
                    break;

                case MessageBoxIcon.Question:
                    pictureBox1.Image = System.Drawing.SystemIcons.Question.ToBitmap();
                    pictureBox1.Visible = true;
                    break;

                // Any other value is shown with no icon, the same as None.
                default:
                    pictureBox1.Image = null;
                    pictureBox1.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// ボタンの表示・非表示の設定を行う。
        /// </summary>
        /// <param name="buttons">表示するボタンの指定。</param>
        private void SetButtons(MessageBoxButtons buttons)
        {
            // Every case sets all seven buttons' Visible flags, so the designer defaults never
            // leak through. The flow panel runs right to left and Cancel was added first, so
            // visible buttons sit at the right with Cancel rightmost, for example Yes, No, Cancel.
            switch (buttons)
            {
                // Single OK button.
                case MessageBoxButtons.OK:

                    // ボタンの表示設定
                    this.button_abort.Visible = false;
                    this.button_retry.Visible = false;
                    this.button_ignore.Visible = false;

                    this.button_yes.Visible = false;
                    this.button_ok.Visible = true;
                    this.button_no.Visible = false;

                    this.button_cancel.Visible = false;

                    this.button_ok.Focus();

                    bottons_num = 1;

                    break;

                // OK with Cancel to its right.
                case MessageBoxButtons.OKCancel:

                    // ボタンの表示設定
                    this.button_abort.Visible = false;
                    this.button_retry.Visible = false;
                    this.button_ignore.Visible = false;

                    this.button_yes.Visible = false;
                    this.button_ok.Visible = true;
                    this.button_no.Visible = false;

                    this.button_cancel.Visible = true;

                    this.button_ok.Focus();

                    bottons_num = 2;

                    break;

                // Yes and No; no Cancel is shown.
                case MessageBoxButtons.YesNo:

                    // ボタンの表示設定
                    this.button_abort.Visible = false;
                    this.button_retry.Visible = false;
                    this.button_ignore.Visible = false;

                    this.button_yes.Visible = true;
                    this.button_ok.Visible = false;
                    this.button_no.Visible = true;

                    this.button_cancel.Visible = false;

                    this.button_yes.Focus();

                    bottons_num = 2;

                    break;

                // Yes, No and Cancel; three buttons, so the form is widened.
                case MessageBoxButtons.YesNoCancel:

                    // ボタンの表示設定
                    this.button_abort.Visible = false;
                    this.button_retry.Visible = false;
                    this.button_ignore.Visible = false;

                    this.button_yes.Visible = true;
                    this.button_ok.Visible = false;
                    this.button_no.Visible = true;

                    this.button_cancel.Visible = true;

                    this.button_yes.Focus();

                    bottons_num = 3;

                    break;

                // Retry with Cancel to its right.
                case MessageBoxButtons.RetryCancel:

                    // ボタンの表示設定
                    this.button_abort.Visible = false;
                    this.button_retry.Visible = true;
                    this.button_ignore.Visible = false;

                    this.button_yes.Visible = false;
                    this.button_ok.Visible = false;
                    this.button_no.Visible = false;

                    this.button_cancel.Visible = true;

                    this.button_retry.Focus();

                    bottons_num = 2;

                    break;

                // Abort, Retry and Ignore; three buttons, so the form is widened.
                case MessageBoxButtons.AbortRetryIgnore:

                    // ボタンの表示設定
                    this.button_abort.Visible = true;
                    this.button_retry.Visible = true;
                    this.button_ignore.Visible = true;

                    this.button_yes.Visible = false;
                    this.button_ok.Visible = false;
                    this.button_no.Visible = false;

                    this.button_cancel.Visible = false;

                    this.button_abort.Focus();

                    bottons_num = 3;

                    break;

                // Any other value falls back to the single OK button layout.
                default:
                    // ボタンの表示設定
                    this.button_abort.Visible = false;
                    this.button_retry.Visible = false;
                    this.button_ignore.Visible = false;

                    this.button_yes.Visible = false;
                    this.button_ok.Visible = true;
                    this.button_no.Visible = false;

                    this.button_cancel.Visible = false;

                    this.button_ok.Focus();

                    bottons_num = 1;

                    break;
            }
        }

        /// <summary>
        /// 各ボタンがクリックされた際の動作を定義する。
        /// </summary>
        /// <param name="sender">イベントの送信元。</param>
        /// <param name="e">イベントデータを格納しているオブジェクト。</param>
        private void OnClick(object sender, EventArgs e)
        {
            // All seven buttons share this handler; the sender is compared by reference, and a
            // sender that matches none leaves result unchanged.
            if (sender == button_abort)
                result = DialogResult.Abort;
            if (sender == button_retry)
                result = DialogResult.Retry;
            if (sender == button_ignore)
                result = DialogResult.Ignore;
            if (sender == button_yes)
                result = DialogResult.Yes;
            if (sender == button_ok)
                result = DialogResult.OK;
            if (sender == button_no)
                result = DialogResult.No;
            if (sender == button_cancel)
                result = DialogResult.Cancel;

            // Closing ends ShowDialog in Show, which then reads result.
            this.Close();
        }

        #endregion

        #region フォーム表示

        /// <summary>
        /// 特定のメッセージを表示する。
        /// </summary>
        /// <param name="message">表示するメッセージ。</param>
        /// <param name="caption">タイトルバーに表示するテキスト。</param>
        /// <param name="buttons">表示するボタンの指定。</param>
        /// <param name="icon">表示するアイコンの指定。</param>
        /// <returns>ダイアログ ボックスの戻り値。</returns>
        public static DialogResult Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // The result is read inside the using block, before the form is disposed.
            using (MessageBoxForm MesBoFo = new MessageBoxForm(message, caption, buttons, icon))
            {
                MesBoFo.ShowDialog();

                return MesBoFo.result;
            }
        }

        /// <summary>
        /// 特定のメッセージをOKボタンのみ表示する。
        /// </summary>
        /// <param name="message">表示するメッセージ。</param>
        /// <param name="caption">タイトルバーに表示するテキスト。</param>
        /// <returns>ダイアログ ボックスの戻り値。</returns>
        public static DialogResult Show(string message, string caption)
        {
            // Fixed to an OK button and no icon.
            using (MessageBoxForm MesBoFo = new MessageBoxForm(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None))
            {
                MesBoFo.ShowDialog();

                return MesBoFo.result;
            }
        }

        /// <summary>
        /// 特定のメッセージをOKボタンのみ表示する。
        /// </summary>
        /// <param name="message">表示するメッセージ。</param>
        /// <returns>ダイアログ ボックスの戻り値。</returns>
        public static DialogResult Show(string message)
        {
            // The caption comes from LanguageManage.L with the key "Message".
            string caption = LanguageManage.L("Message");

            using (MessageBoxForm MesBoFo = new MessageBoxForm(message, caption, MessageBoxButtons.OK, MessageBoxIcon.None))
            {
                MesBoFo.ShowDialog();

                return MesBoFo.result;
            }
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// マネージ、およびアンマネージ リソースを破棄します。
        /// </summary>
        /// <param name="disposing">
        ///     マネージ リソースを破棄する場合は true。アンマネージ リソースを破棄する場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 画面デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// コード エディタを使用して、このメソッドの内容を修正しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_no = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_yes = new System.Windows.Forms.Button();
            this.button_ignore = new System.Windows.Forms.Button();
            this.button_retry = new System.Windows.Forms.Button();
            this.button_abort = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(752, 10);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_cancel.Size = new System.Drawing.Size(93, 28);
            this.button_cancel.TabIndex = 6;
            this.button_cancel.Text = "Cancel(&C)";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.OnClick);
            // 
            // button_no
            // 
            this.button_no.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_no.Location = new System.Drawing.Point(641, 10);
            this.button_no.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_no.Name = "button_no";
            this.button_no.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_no.Size = new System.Drawing.Size(93, 28);
            this.button_no.TabIndex = 5;
            this.button_no.Text = "No(&N)";
            this.button_no.UseVisualStyleBackColor = true;
            this.button_no.Click += new System.EventHandler(this.OnClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(73, 142);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel1.Controls.Add(this.button_cancel);
            this.flowLayoutPanel1.Controls.Add(this.button_no);
            this.flowLayoutPanel1.Controls.Add(this.button_ok);
            this.flowLayoutPanel1.Controls.Add(this.button_yes);
            this.flowLayoutPanel1.Controls.Add(this.button_ignore);
            this.flowLayoutPanel1.Controls.Add(this.button_retry);
            this.flowLayoutPanel1.Controls.Add(this.button_abort);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 142);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(860, 52);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(530, 10);
            this.button_ok.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_ok.Name = "button_ok";
            this.button_ok.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_ok.Size = new System.Drawing.Size(93, 28);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "OK(&O)";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.OnClick);
            // 
            // button_yes
            // 
            this.button_yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_yes.Location = new System.Drawing.Point(419, 10);
            this.button_yes.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_yes.Name = "button_yes";
            this.button_yes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_yes.Size = new System.Drawing.Size(93, 28);
            this.button_yes.TabIndex = 3;
            this.button_yes.Text = "Yes(&Y)";
            this.button_yes.UseVisualStyleBackColor = true;
            this.button_yes.Click += new System.EventHandler(this.OnClick);
            // 
            // button_ignore
            // 
            this.button_ignore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ignore.Location = new System.Drawing.Point(308, 10);
            this.button_ignore.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_ignore.Name = "button_ignore";
            this.button_ignore.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_ignore.Size = new System.Drawing.Size(93, 28);
            this.button_ignore.TabIndex = 2;
            this.button_ignore.Text = "Ignore(&I)";
            this.button_ignore.UseVisualStyleBackColor = true;
            this.button_ignore.Click += new System.EventHandler(this.OnClick);
            // 
            // button_retry
            // 
            this.button_retry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_retry.Location = new System.Drawing.Point(197, 10);
            this.button_retry.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_retry.Name = "button_retry";
            this.button_retry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_retry.Size = new System.Drawing.Size(93, 28);
            this.button_retry.TabIndex = 1;
            this.button_retry.Text = "Retry(&R)";
            this.button_retry.UseVisualStyleBackColor = true;
            this.button_retry.Click += new System.EventHandler(this.OnClick);
            // 
            // button_abort
            // 
            this.button_abort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_abort.Location = new System.Drawing.Point(86, 10);
            this.button_abort.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.button_abort.Name = "button_abort";
            this.button_abort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_abort.Size = new System.Drawing.Size(93, 28);
            this.button_abort.TabIndex = 0;
            this.button_abort.Text = "Abort(&A)";
            this.button_abort.UseVisualStyleBackColor = true;
            this.button_abort.Click += new System.EventHandler(this.OnClick);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(73, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(15, 25, 25, 25);
            this.label1.Size = new System.Drawing.Size(787, 142);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MessageBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(860, 194);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MaximumSize = new System.Drawing.Size(1040, 800);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "MessageBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Message";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

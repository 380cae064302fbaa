/*
 * Backs a spreadsheet editing form. It fills the toolbar font lists and binds Ctrl+X/C/V on the
 * spread to actions that call back into Cut, Copy and Paste. Cut and Copy keep a clip data object
 * in a private field that Paste hands to the sheet, and those three, like Delete, raise an event
 * before and after their work. Color and alignment changes run through the spread's UndoManager,
 * one action per selected range, while font, Delete and indent changes write to cells directly.
 * GetSpreadSelections turns whole-row, whole-column and empty selections into explicit ranges for
 * all of them.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;
using CommonUse;
using CommonUse.Spread9;
using CommonUse.Controls;
using CommonUse.Forms;

namespace CounterForm
{
    public class BackgroudHandler
    {
        /// <summary>
        /// Values are cast to int and passed to PostEvent, so subscribers see these numbers; each
        /// operation raises its -ing value before its work and the past form after.
        /// </summary>
        public  enum EventType
        {
            Deleting = 0,
            Deleted = 1,
            Cutting = 2,
            Cut = 3,
            Copying = 4,
            Copied = 5,
            Pasting = 6,
            Pasted = 7,
        }

        /// <summary>
        /// form and the toolbar controls below are assigned from outside and must be set before
        /// Init or the color pickers run; form only converts the color buttons' locations to screen
        /// coordinates.
        /// </summary>
        public Form form;
        public FarPoint.Win.Spread.FpSpread fpSpread1;

        public ToolStripComboBox toolStripComboBox_font;
        public ToolStripComboBox toolStripComboBox_font_size;
        public ToolStripColorButton toolStripButton_fill_color;
        public ToolStripColorButton toolStripButton_font_color;
        
        /// <summary>
        /// Filled by Cut and Copy with the first selection's clip data and read by Paste; it stays
        /// null until one of them runs, which DataForPaste reports.
        /// </summary>
        private IDataObject dataObject_for_paste;
        
        /// <summary>
        /// Must stay sorted ascending: IncreaseFontSize and DecreaseFontSize binary-search it and
        /// use the result as an index into the size combo box, whose items Init adds in this same
        /// order.
        /// </summary>
        private float[] fontSizes = new float[17] { 6f, 8f, 9f, 10f, 11f, 12f, 14f, 16f, 18f, 20f, 22f, 24f, 26f, 28f, 36f, 48f, 72f };

        public event CommonUseEventArgs.EventHandler EventHandler;


        /// <summary>
        /// Expects fpSpread1 and both combo boxes to be assigned; GetName(0) asks for each family
        /// name in the neutral language.
        /// </summary>
        public void Init()
        {
            foreach (System.Drawing.FontFamily ff in System.Drawing.FontFamily.Families)
            {
                toolStripComboBox_font.Items.Add(ff.GetName(0));
            }
            for (int i = 0; i < fontSizes.Length; i++)
            {
                toolStripComboBox_font_size.Items.Add(fontSizes[i]);
            }
            InitAction();
        }

        /// <summary>
        /// The WhenFocused input map points Ctrl+X/C/V at action names, and the action map binds
        /// those names to action objects holding this handler, so the keys reach Cut, Copy and
        /// Paste here in place of the spread's default mapping for those keys.
        /// </summary>
        public void InitAction()
        {
            ActionMap amap = this.fpSpread1.GetActionMap();
            InputMap spread_inputMap = this.fpSpread1.GetInputMap(InputMapMode.WhenFocused);
            // 自作アクションを登録する
            spread_inputMap.Put(new Keystroke(Keys.X, Keys.Control), "DoCutAction");
            spread_inputMap.Put(new Keystroke(Keys.C, Keys.Control), "DoCopyAction");
            spread_inputMap.Put(new Keystroke(Keys.V, Keys.Control), "DoPasteAction");
            amap.Put("DoCutAction", new DoCutAction(this));
            amap.Put("DoCopyAction", new DoCopyAction(this));
            amap.Put("DoPasteAction", new DoPasteAction(this));
        }

        // セルを削除する
        public void Delete()
        {
            // Only content is cleared (value, formula, cell type and tag); font, colors and
            // alignment stay, and the change is not recorded by the UndoManager.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Deleting, null, null);

            foreach (FarPoint.Win.Spread.Cell cell in SpGridHelper.GetAllSelectedCells(this.fpSpread1.ActiveSheet))
            {
                cell.Value = null;
                cell.Formula = null;
                cell.ResetCellType();
                cell.Tag = null;
            }

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Deleted, null, null);
        }

        // 切り取り
        public void Cut()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Cutting, null, null);

            // Only the first selection (index 0) is captured for Paste, and it is taken before
            // ClipboardCut empties the cells.
            CellRange range = this.fpSpread1.ActiveSheet.GetSelection(0);
            dataObject_for_paste = this.fpSpread1.ActiveSheet.GetClipDataObject(false, range, ClipboardCopyOptions.All);
            this.fpSpread1.ActiveSheet.ClipboardCut(ClipboardCopyOptions.All);
            
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Cut, null, null);
        }

        // コピー
        public void Copy()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Copying, null, null);

            CellRange range = this.fpSpread1.ActiveSheet.GetSelection(0);
            // Copy only stores the data object and does not call ClipboardCopy, so Paste uses what
            // was stored here.
            dataObject_for_paste = this.fpSpread1.ActiveSheet.GetClipDataObject(false, range, ClipboardCopyOptions.All);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Copied, null, null);
        }

        // 貼り付け
        public void Paste()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Pasting, null, null);
            
            // Passes the object stored by the last Cut or Copy, which is null if neither has run;
            // callers can check DataForPaste first.
            this.fpSpread1.ActiveSheet.ClipboardPaste(ClipboardPasteOptions.All, dataObject_for_paste);
            
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.Pasted, null, null);
        }
        
        public bool DataForPaste
        {
            // True once Cut or Copy has stored a data object; nothing in this class resets it to
            // null.
            get { return dataObject_for_paste == null ? false : true; }
        }

        // 貼り付け(すべて)
        public void PasteAll()
        {
            // Fetches the spread's built-in paste action from the action map, clones it and runs
            // the clone through the UndoManager so the paste can be undone; the PasteX methods
            // below follow the same pattern with a different SpreadActions key.
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteAll as object)).Clone() as UndoAction);
        }

        // 貼り付け(値)
        public void PasteValues()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteValues as object)).Clone() as UndoAction);
        }

        // 貼り付け(書式)
        public void PasteFormatting()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteFormatting as object)).Clone() as UndoAction);
        }

        // 貼り付け(数式)
        public void PasteFormulas()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteFormulas as object)).Clone() as UndoAction);
        }

        // 貼り付け(リンクとして)
        public void PasteAsLink()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteAsLink as object)).Clone() as UndoAction);
        }

        // 貼り付け(文字列として)
        public void PasteAsString()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteAsString as object)).Clone() as UndoAction);
        }

        // 貼り付け(図形として)
        public void PasteAsShape()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteShape as object)).Clone() as UndoAction);
        }

        // 貼り付け(グラフとして)
        public void PasteAsChart()
        {
            this.fpSpread1.UndoManager.PerformUndoAction(((UndoAction)this.fpSpread1.GetActionMap().Get(SpreadActions.ClipboardPasteAll as object)).Clone() as UndoAction);
        }
        
        // やり直し
        public void Redo()
        {
            // Guarded by CanRedo, so calling with an empty redo history does nothing; Undo below
            // works the same way with CanUndo.
            if (this.fpSpread1.UndoManager.CanRedo)
                this.fpSpread1.UndoManager.Redo();
        }

        // 元に戻す
        public void Undo()
        {
            if (this.fpSpread1.UndoManager.CanUndo)
                this.fpSpread1.UndoManager.Undo();
        }

        /// <summary>
        /// Reads the UndoManager state live, so toolbar buttons can be enabled from it after each
        /// change.
        /// </summary>
        public bool RedoEnabled { get { return this.fpSpread1.UndoManager.CanRedo; } }

        public bool UndoEnabled { get { return this.fpSpread1.UndoManager.CanUndo; } }

        // フォント
        public void ChangeFont()
        {
            // Throws if no font is selected. Passing style Regular with isToogle false keeps the
            // cell's bold, italic and underline.
            string fontFamilyName = toolStripComboBox_font.SelectedItem.ToString();
            ChangeFont(fontFamilyName, 0, FontStyle.Regular, false, false);
        }

        // フォントサイズ
        public void ChangeFontSize()
        {
            // A selected item that does not parse as a float leaves the cells unchanged; a null
            // selection throws on ToString.
            float size = 0.0f;
            // Size only; the cell's existing style is kept.
            if (float.TryParse(toolStripComboBox_font_size.SelectedItem.ToString(), out size))
            {
                ChangeFont(string.Empty, size, FontStyle.Regular, false, false);
            }
        }

        // 太字
        public void BoldFont(bool enable)
        {
            // With isToogle true, enable true sets the Bold bit in each cell's current style and
            // false clears it, leaving the other bits as they were; ItalicFont and UnderLineFont
            // do the same with their own bit.
            ChangeFont(string.Empty, 0.0f, FontStyle.Bold, enable, true);
        }
        // 斜体
        public void ItalicFont(bool enable)
        {
            ChangeFont(string.Empty, 0.0f, FontStyle.Italic, enable, true);
        }
        // 下線
        public void UnderLineFont(bool enable)
        {
            ChangeFont(string.Empty, 0.0f, FontStyle.Underline, enable, true);
        }

        public bool ActiveCellIsBold
        {
            get
            {
                // A cell without its own Font falls back to the spread's Font; the Italic,
                // Underline, size and name getters use the same fallback.
                Font font = this.fpSpread1.ActiveSheet.ActiveCell.Font;
                if (font == null) font = this.fpSpread1.Font;
                return (font != null && font.Bold);
            }
        }

        public bool ActiveCellIsItalic
        {
            get
            {
                Font font = this.fpSpread1.ActiveSheet.ActiveCell.Font;
                if (font == null) font = this.fpSpread1.Font;
                return (font != null && font.Italic);
            }
        }

        public bool ActiveCellIsUnderLine
        {
            get
            {
                Font font = this.fpSpread1.ActiveSheet.ActiveCell.Font;
                if (font == null) font = this.fpSpread1.Font;
                return (font != null && font.Underline);
            }
        }

        // 塗りつぶしの色
        public void FillColor()
        {
            // Opens a new picker window at the fill button's screen position, wired to
            // ColorChooserFillColor_ColorSelected. If it would run past the right edge of the
            // primary screen's working area it is moved left to end 5 pixels inside: with Right
            // 1920, width 200 and X 1800, 2000 > 1920 so X becomes 1715.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            Point pointToScreen = form.PointToScreen(this.toolStripButton_fill_color.Bounds.Location);

            ThemeColorPickerWindow colorChooserFillColor = new ThemeColorPickerWindow(pointToScreen, FormBorderStyle.FixedToolWindow, ThemeColorPickerWindow.Action.CellColor, ThemeColorPickerWindow.Action.CellColor);
            colorChooserFillColor.ColorSelected += new ThemeColorPickerWindow.colorSelected(ColorChooserFillColor_ColorSelected);
            if (pointToScreen.X + colorChooserFillColor.Width > workingArea.Right)
            {
                pointToScreen.X = workingArea.Right - colorChooserFillColor.Width - 5;
                colorChooserFillColor.SetBounds(pointToScreen.X, pointToScreen.Y, colorChooserFillColor.Width, colorChooserFillColor.Height);
            }
            colorChooserFillColor.Show();
        }

        private void ColorChooserFillColor_ColorSelected(object sender, CommonUse.Controls.ColorSelectedArg e)
        {
            // The button takes the picked color first, so it shows the last choice for the next
            // pick.
            this.toolStripButton_fill_color.Color = e.Color;

            foreach (CellRange centerRange in GetSpreadSelections())
            {
                // Each range becomes one block from (Row, Column) to (Row+RowCount-1,
                // Column+ColumnCount-1): Row 2, Column 1, RowCount 3, ColumnCount 2 covers rows 2
                // to 4 and columns 1 to 2, set as one undoable BackColor change.
                this.fpSpread1.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(this.fpSpread1.ActiveSheet.Cells[centerRange.Row, centerRange.Column, centerRange.Row + centerRange.RowCount - 1, centerRange.Column + centerRange.ColumnCount - 1], "BackColor", e.Color));
            }
        }

        public Color ActiveCellBackColor
        {
            get
            {
                // An empty color means the cell has no own back color, so the system window color
                // is returned for display; ActiveCellFontColor falls back to
                // SystemColors.WindowText the same way.
                if (!this.fpSpread1.ActiveSheet.ActiveCell.BackColor.IsEmpty)
                    return this.fpSpread1.ActiveSheet.ActiveCell.BackColor;
                else
                    return SystemColors.Window;
            }
        }

        // フォント色
        public void FontColor()
        {
            // Same placement and right-edge shift as FillColor, but from the font color button,
            // and the chosen color is applied as ForeColor per range.
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            Point pointToScreen = this.form.PointToScreen(this.toolStripButton_font_color.Bounds.Location);

            ThemeColorPickerWindow colorChooserFontColor = new ThemeColorPickerWindow(pointToScreen, FormBorderStyle.FixedToolWindow, ThemeColorPickerWindow.Action.CellColor, ThemeColorPickerWindow.Action.CellColor);
            colorChooserFontColor.ColorSelected += new ThemeColorPickerWindow.colorSelected(ColorChooserFontColor_ColorSelected);
            if (pointToScreen.X + colorChooserFontColor.Width > workingArea.Right)
            {
                pointToScreen.X = workingArea.Right - colorChooserFontColor.Width - 5;
                colorChooserFontColor.SetBounds(pointToScreen.X, pointToScreen.Y, colorChooserFontColor.Width, colorChooserFontColor.Height);
            }
            colorChooserFontColor.Show();
        }

        private void ColorChooserFontColor_ColorSelected(object sender, CommonUse.Controls.ColorSelectedArg e)
        {
            this.toolStripButton_font_color.Color = e.Color;

            foreach (CellRange centerRange in GetSpreadSelections())
            {
                this.fpSpread1.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(this.fpSpread1.ActiveSheet.Cells[centerRange.Row, centerRange.Column, centerRange.Row + centerRange.RowCount - 1, centerRange.Column + centerRange.ColumnCount - 1], "ForeColor", e.Color));
            }
        }

        public Color ActiveCellFontColor
        {
            get
            {
                if (!this.fpSpread1.ActiveSheet.ActiveCell.ForeColor.IsEmpty)
                    return this.fpSpread1.ActiveSheet.ActiveCell.ForeColor;
                else
                    return SystemColors.WindowText;
            }
        }

        // 文字を拡大する
        public void IncreaseFontSize()
        {
            ToolStripComboBox comboBox = toolStripComboBox_font_size;

            float size = 0.0f;
            if (float.TryParse(comboBox.SelectedItem.ToString(), out size))
            {
                // BinarySearch returns the index of an exact match, else the bitwise complement of
                // the first larger element's index. Example: 12 sits at index 5, so 6 gives 14; 13
                // is absent, the result is ~6 and complementing gives 6, also 14.
                int fontSizeIndex = Array.BinarySearch(fontSizes, size);
                if (fontSizeIndex >= 0)
                {
                    ++fontSizeIndex;    // 見つかったら次の文字サイズ
                }
                else
                {
                    fontSizeIndex = ~fontSizeIndex;  // 見つからない場合は次に大きい文字サイズのインデックス
                }
                // At the top (72 found at 16 gives 17, as does any size above 72) the index equals
                // Items.Count and nothing changes; this relies on the combo items matching
                // fontSizes one to one.
                if (fontSizeIndex < comboBox.Items.Count)
                {
                    comboBox.SelectedItem = comboBox.Items[fontSizeIndex];
                    float fontSize = 0.0f;
                    if (float.TryParse(comboBox.SelectedItem.ToString(), out fontSize))
                    {
                        ChangeFont(string.Empty, fontSize, FontStyle.Regular, false, false);
                    }
                }
            }
        }

        // 文字を縮小する
        public void DecreaseFontSize()
        {
            ToolStripComboBox comboBox = toolStripComboBox_font_size;

            float size = 0.0f;
            if (float.TryParse(comboBox.SelectedItem.ToString(), out size))
            {
                // Exact match steps back one: 12 at index 5 gives 4, size 11. Absent 13
                // complements to 6, minus 1 gives 5, size 12. Sizes of 6 or below give -1, and the
                // check below then leaves the font unchanged.
                int fontSizeIndex = Array.BinarySearch(fontSizes, size);
                if (fontSizeIndex >= 0)
                {
                    --fontSizeIndex;    // 見つかったら前の文字サイズ
                }
                else
                {
                    fontSizeIndex = ~fontSizeIndex - 1;  // 見つからない場合は前に小さい文字サイズのインデックス
                }
                if (fontSizeIndex >= 0)
                {
                    comboBox.SelectedItem = comboBox.Items[fontSizeIndex];
                    float fontSize = 0.0f;
                    if (float.TryParse(comboBox.SelectedItem.ToString(), out fontSize))
                    {
                        ChangeFont(string.Empty, fontSize, FontStyle.Regular, false, false);
                    }
                }
            }
        }

        public float ActiveCellFontSize
        {
            get
            {
                Font font = this.fpSpread1.ActiveSheet.ActiveCell.Font;
                if (font == null) font = this.fpSpread1.Font;
                return font.Size;
            }
        }


        /// <summary>
        /// Takes the family name directly; size 0 with non-toggle Regular keeps each cell's size
        /// and style.
        /// </summary>
        public void FontName(string fontFamilyName)
        {
            ChangeFont(fontFamilyName, 0.0f, FontStyle.Regular, false, false);
        }

        public string ActiveCellFontName
        {
            get
            {
                Font font = this.fpSpread1.ActiveSheet.ActiveCell.Font;
                if (font == null) font = this.fpSpread1.Font;
                return font.FontFamily.Name;
            }
        }

        // 上詰める
        public void TopAlign(bool enable)
        {
            // enable true sets Top and false resets to General, so the starting value is always
            // replaced; the Middle, Bottom, Left, Center and Right methods follow the same rule.
            CellVerticalAlignment alignment = CellVerticalAlignment.Top;
            if (enable) alignment = CellVerticalAlignment.Top;
            else alignment = CellVerticalAlignment.General;
            VerticalAlignment(alignment);
        }

        /// <summary>
        /// True only for an explicit Top; General or any other value reads as false, as in the
        /// other ActiveCellIsXAlign getters.
        /// </summary>
        public bool ActiveCellIsTopAlign
        {
            get { return this.fpSpread1.ActiveSheet.ActiveCell.VerticalAlignment == CellVerticalAlignment.Top; }
        }

        // 真ん中
        public void MiddleAlign(bool enable)
        {
            CellVerticalAlignment alignment = CellVerticalAlignment.Center;
            if (enable) alignment = CellVerticalAlignment.Center;
            else alignment = CellVerticalAlignment.General;
            VerticalAlignment(alignment);
        }

        public bool ActiveCellIsMiddleAlign
        {
            get { return this.fpSpread1.ActiveSheet.ActiveCell.VerticalAlignment == CellVerticalAlignment.Center; }
        }

        // 下詰める
        public void BottomAlign(bool enable)
        {
            CellVerticalAlignment alignment = CellVerticalAlignment.Bottom;
            if (enable) alignment = CellVerticalAlignment.Bottom;
            else alignment = CellVerticalAlignment.General;
            VerticalAlignment(alignment);
        }

        public bool ActiveCellIsBottomAlign
        {
            get { return this.fpSpread1.ActiveSheet.ActiveCell.VerticalAlignment == CellVerticalAlignment.Bottom; }
        }


        // 左詰める
        public void LeftAlign(bool enable)
        {
            CellHorizontalAlignment alignment = CellHorizontalAlignment.Left;
            if (enable) alignment = CellHorizontalAlignment.Left;
            else alignment = CellHorizontalAlignment.General;
            HorizontalAlignment(alignment);
        }

        public bool ActiveCellIsLeftAlign
        {
            get { return this.fpSpread1.ActiveSheet.ActiveCell.HorizontalAlignment == CellHorizontalAlignment.Left; }
        }

        // 中央詰め
        public void CenterAlign(bool enable)
        {
            CellHorizontalAlignment alignment = CellHorizontalAlignment.Center;
            if (enable) alignment = CellHorizontalAlignment.Center;
            else alignment = CellHorizontalAlignment.General;
            HorizontalAlignment(alignment);
        }

        public bool ActiveCellIsCenterAlign
        {
            get { return this.fpSpread1.ActiveSheet.ActiveCell.HorizontalAlignment == CellHorizontalAlignment.Center; }
        }

        // 右詰め
        public void RightAlign(bool enable)
        {
            CellHorizontalAlignment alignment = CellHorizontalAlignment.Right;
            if (enable) alignment = CellHorizontalAlignment.Right;
            else alignment = CellHorizontalAlignment.General;
            HorizontalAlignment(alignment);
        }

        public bool ActiveCellIsRightAlign
        {
            get { return this.fpSpread1.ActiveSheet.ActiveCell.HorizontalAlignment == CellHorizontalAlignment.Right; }
        }

        // インデントを減らす
        private void DecreaseIndent()
        {
            // Works on the active cell only, in steps of 10 and not through the UndoManager;
            // Math.Max keeps it at 0 or above, so 15 becomes 5 and then 0.
            int indent = (int)this.fpSpread1.ActiveSheet.ActiveCell.TextIndent;
            this.fpSpread1.ActiveSheet.ActiveCell.TextIndent = Math.Max(indent - 10, 0);
        }

        // インデントを増やす
        private void IncreaseIndent()
        {
            // Adds 10 to the active cell's indent with no upper limit.
            this.fpSpread1.ActiveSheet.ActiveCell.TextIndent = (int)this.fpSpread1.ActiveSheet.ActiveCell.TextIndent + 10;
        }

        /// <summary>
        /// Boxes the alignment once and applies it to every selected range as one undoable property
        /// change per range, with the same block bounds as the color handlers.
        /// </summary>
        private void VerticalAlignment(CellVerticalAlignment alignment)
        {
            object a = (object)alignment;
            foreach (CellRange centerRange in this.GetSpreadSelections())
            {
                this.fpSpread1.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(this.fpSpread1.ActiveSheet.Cells[centerRange.Row, centerRange.Column, centerRange.Row + centerRange.RowCount - 1, centerRange.Column + centerRange.ColumnCount - 1], "VerticalAlignment", a));
            }
        }

        /// <summary>
        /// Horizontal counterpart of VerticalAlignment, setting HorizontalAlignment per range.
        /// </summary>
        private void HorizontalAlignment(CellHorizontalAlignment alignment)
        {
            object a = (object)alignment;
            foreach (CellRange centerRange in this.GetSpreadSelections())
            {
                this.fpSpread1.UndoManager.PerformUndoAction(new PropertyChangeUndoAction(this.fpSpread1.ActiveSheet.Cells[centerRange.Row, centerRange.Column, centerRange.Row + centerRange.RowCount - 1, centerRange.Column + centerRange.ColumnCount - 1], "HorizontalAlignment", a));
            }
        }

        // フォント設定を行う
        private void ChangeFont(string fontName, float size, FontStyle style, bool toogled, bool isToogle)
        {
            // Rebuilds the font of every cell in every selected range. An empty fontName or a size
            // of 0 or below keeps that cell's name or size. With isToogle false the style is ORed
            // in, so Regular (0) keeps bold, italic and underline; with isToogle true, toogled
            // sets or clears the bits of style: Bold|Italic with Bold cleared gives Italic. Fonts
            // are assigned directly, not through the UndoManager.
            SheetView sheet = this.fpSpread1.ActiveSheet;
            foreach (CellRange range in GetSpreadSelections())
            {
                for (int r = 0; r < range.RowCount; r++)
                {
                    for (int c = 0; c < range.ColumnCount; c++)
                    {
                        // GetStyleInfo gives the font the cell currently shows, including one it
                        // does not hold itself; the spread's Font is used when that is null.
                        Font selectedFont = sheet.GetStyleInfo(r + range.Row, c + range.Column).Font ?? this.fpSpread1.Font;
                        bool needDispose = sheet.Cells[r + range.Row, c + range.Column].Font != null;
                        sheet.Cells[r + range.Row, c + range.Column].Font = new Font(
                            string.IsNullOrEmpty(fontName) ? selectedFont.Name : fontName,
                            size > 0.0f ? size : selectedFont.Size,
                            (isToogle ?
                                (toogled ? (selectedFont.Style | style) :
                                    ((selectedFont.Style & ~style))
                                ) : (selectedFont.Style | style)),
                            selectedFont.Unit);
                        // The font read above is disposed only when the cell held its own Font
                        // before this assignment.
                        if (needDispose) selectedFont.Dispose();
                    }
                }
            }
        }

        // 選択範囲を返す
        public CellRange[] GetSpreadSelections()
        {
            // Callers compute end cells as Row+RowCount-1 and loop from Row, so the ranges
            // returned carry non-negative Row and Column.
            SheetView currentSheet = this.fpSpread1.ActiveSheet;
            CellRange[] ranges = currentSheet.GetSelections();
            // With no selection, the active cell is returned as a 1x1 range.
            if (ranges.Length == 0)
            {
                return new CellRange[] { 
                    new CellRange(currentSheet.ActiveRowIndex, currentSheet.ActiveColumnIndex, 1, 1) 
                };
            }
            else
            {
                for (int i = 0; i < ranges.Length; i++)
                {
                    // -1 marks a whole-row or whole-column selection: both -1 is the whole sheet,
                    // Row -1 means whole columns (column 2 becomes (0, 2, RowCount, 1)), Column -1
                    // means whole rows.
                    if (ranges[i].Row == -1 && ranges[i].Column == -1)
                    {
                        ranges[i] = new CellRange(0, 0, currentSheet.RowCount, currentSheet.ColumnCount);
                    }
                    else if (ranges[i].Row == -1)
                    {
                        ranges[i] = new CellRange(0, ranges[i].Column, currentSheet.RowCount, ranges[i].ColumnCount);
                    }
                    else if (ranges[i].Column == -1)
                    {
                        ranges[i] = new CellRange(ranges[i].Row, 0, ranges[i].RowCount, currentSheet.ColumnCount);
                    }
                }
                return ranges;
            }
        }

        // 表示中のシートを読み込む
        public bool LoadFile()
        {
            // Cancelling returns false and leaves the spread unchanged; otherwise the result of
            // Open is returned.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = string.Format("(*.cnt)|*.cnt");

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            string file_name = dlg.FileName;
            bool ret = this.fpSpread1.Open(file_name);
            // The Ctrl+X/C/V bindings are registered again on the spread after the file has been
            // opened.
            InitAction();

            return ret;
        }
        // 表示中のシートを保存する
        public bool SaveFile()
        {
            // Returns false on cancel, otherwise the result of Save for the chosen .cnt file.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = string.Format("(*.cnt)|*.cnt");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return this.fpSpread1.Save(dlg.FileName);
            }
            return false;
        }
    }
}

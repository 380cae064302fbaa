/*
 * Translates user interface text between languages by looking each string up in a table read
 * through reader_, whose header row decides which languages are offered. Init must run first: it
 * opens the table and fills languages, which SetLanguage and the CurrentLanguageType setter
 * consult before storing cur_language_ and setting the calling thread's UI culture. Localize and
 * the L extension translate English source text into the current language line by line. The
 * ChangeLanguage overloads walk forms, control trees, menus, tool strips, tree nodes, list boxes,
 * Spread sheets, tool tips and C1 ribbons, passing each text through the string overload. The
 * reader stays open until Close is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace CommonUse.Language
{
    /// <summary>
    /// All state is static, so one language setting and one open table are shared by every caller
    /// in the process.
    /// </summary>
    public static class LanguageManage
    {
        //不支持全世界，只是用于当前项目的几种语言而已
        public enum LanguageType { English, Simplified_Chinese, Traditional_Chinese, Japanese, Korean,Vietnamese,
            // Other names callers give the language their designer texts are written in, i.e. English.
            EN = English, ENGLISH = English, Default = English, En = English, En_US = English, JAPAN = English, L_ENGLISH = English,
            /// <summary>
            /// Every alias has the value 0, so it compares equal to English everywhere: in the
            /// English shortcut of Localize, in the same-language checks of ChangeLanguage and in
            /// the culture switch, where it selects en-US.
            /// </summary>
            OBJECT = English, ORIGINAL = English, SimpChinese = English, SimpleEnglish = English, AuotoChange = English, Auto = English,
            CHINESE_SIMPLIFIED = English, Chinese = English, E = English, EngUsa = English, EnglishTraditional = English, File = English,
            Integrate = English, Server = English, T2S = English, ToKorean = English, Unicode = English, enUS = English, msg = English };

        /// <summary>The table column of a language: the first name its value has (the names after Vietnamese are aliases).</summary>
        private static string ColumnName(LanguageType t) => typeof(LanguageType).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).First(f => (LanguageType)f.GetValue(null) == t).Name;

        /// <summary>
        /// Maps each language found in the table header to its display name. Only Init fills it,
        /// and Dictionary.Add throws if a header names the same language twice or if Init runs a
        /// second time.
        /// </summary>
        private static Dictionary<LanguageType, string> languages = new Dictionary<LanguageType, string>();

        /// <summary>
        /// 上次初始化时用的语言
        /// </summary>
        private static LanguageType cur_language_;

        /// <summary>
        /// Created once with the class; Open in Init, Close in Close and every lookup in the string
        /// ChangeLanguage all act on this one instance.
        /// </summary>
        static GetString_Base reader_ = new GetString_DatatableMode();  //从资源文件读取指定字符串的类的实例

        /// <summary>
        /// 从资源文件读取指定字符串的类的实例。
        /// 此类的实例中 已经打开的Excel文件、缓存表、语言表还没关闭，所以必要时须要自行关闭
        /// </summary>
        public static void Init()
        {
            string resource_path = "1";
            reader_.Open(resource_path);                                         //打开后不关。程序结束时必须关！！！

            string[] headers = reader_.GetHeader();     //首行
            // A header cell adds a language only when it exactly matches an enum member name such
            // as "Japanese"; every other column, including the aliases' names, is ignored here.
            foreach (string str_hdr in headers)
                switch (str_hdr)
                {
                    //不支持全世界，只是用于当前项目的几种语言而已
                    case nameof(LanguageType.English): languages.Add(LanguageType.English, "English"); break;
                    case nameof(LanguageType.Simplified_Chinese): languages.Add(LanguageType.Simplified_Chinese, "简体中文"); break;
                    case nameof(LanguageType.Traditional_Chinese): languages.Add(LanguageType.Traditional_Chinese, "繁體中文"); break;
                    case nameof(LanguageType.Japanese): languages.Add(LanguageType.Japanese, "日本語"); break;
                    case nameof(LanguageType.Korean): languages.Add(LanguageType.Korean, "한국어"); break;
                    case nameof(LanguageType.Vietnamese): languages.Add(LanguageType.Vietnamese, "Tiếng Việt"); break;
                    default: break;
                }
            // An empty header row still yields English as the one language. A non-empty header
            // without an English column leaves English out of languages altogether.
            if (headers.Length == 0) languages.Add(LanguageType.English, "English");
        }

        /// <summary>
        /// Counterpart of Init. reader_ itself is kept, so it is not null afterwards and
        /// ChangeLanguage still calls into it.
        /// </summary>
        public static void Close()
        {
            reader_.Close();
        }

        /// <summary>
        /// Takes a display name such as "日本語", not an enum name; an unknown name, null included,
        /// selects English.
        /// </summary>
        public static void SetLanguage(string lng)
        {
            if (!languages.ContainsValue(lng))
            {
                SetLanguageType(LanguageType.English);
                return;
            }
            // Display names are distinct in Init, so First finds exactly one key for a name that
            // passed the check above.
            LanguageType lng_type = languages.First(q => q.Value == lng).Key;
            SetLanguageType(lng_type);
        }
        /// <summary>
        /// Goes through the property setter so that the fallback and the culture change apply here
        /// as well.
        /// </summary>
        public static void SetLanguageType(LanguageType lng_type)
        {
            CurrentLanguageType = lng_type;
        }

        //当前语言类型
        public static LanguageType CurrentLanguageType
        {
            get
            {
                return cur_language_;
            }
            set
            {
                // A language absent from the table header falls back to English, even when English
                // itself was not in the header.
                if (languages.ContainsKey(value))
                    cur_language_ = value;
                else
                    cur_language_ = LanguageType.English;

                // Only the UI culture of the calling thread changes; other threads keep theirs.
                // Example: Korean sets ko-KR, and English or any alias sets en-US.
                switch (cur_language_)
                {
                    //不支持全世界，只是用于当前项目的几种语言而已
                    case LanguageType.English: Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US"); break;
                    case LanguageType.Simplified_Chinese: Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN"); break;
                    case LanguageType.Traditional_Chinese: Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW"); break;
                    case LanguageType.Japanese: Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP"); break;
                    case LanguageType.Korean: Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR"); break;
                    case LanguageType.Vietnamese: Thread.CurrentThread.CurrentUICulture = new CultureInfo("vi-VN"); break;
                }
            }
        }


        //返回支持的全部语言
        public static string[] AllLanguageStrings => languages.Values.ToArray();
        /// <summary>
        /// Both arrays are new copies taken from languages, so changing them does not change the
        /// supported set.
        /// </summary>
        public static LanguageType[] AllLanguageType => languages.Keys.ToArray();

        //返回指定语言的描述
        public static string GetLanguageText(LanguageType type)
        {
            // Returns an empty string instead of throwing for a language that was not in the table
            // header.
            if (languages.ContainsKey(type))
                return languages[type];
            else
                return string.Empty;
        }
        /// <summary>
        /// Requires cur_language_ to be a key of languages; otherwise First throws
        /// InvalidOperationException. This can happen when the English fallback was chosen but the
        /// header had no English column.
        /// </summary>
        public static string CurrentLanguageString => languages.First(q => q.Key == cur_language_).Value;


        /// <summary>The text in the current language; the short name every caller uses, also as "text".L().</summary>
        public static string L(this string src_str) => Localize(src_str);

        //返回当前语言的文本
        public static string Localize(string src_str)
        {
            if (src_str == null) return src_str;
            if (src_str == string.Empty) return src_str;
            // Source texts are English, so when English or any alias is current the text is
            // returned without a lookup.
            if (cur_language_ == LanguageType.English) return src_str;
            // Single-line text is looked up as a whole in the English column.
            if (src_str.IndexOf(Environment.NewLine) == -1)
                return ChangeLanguage(LanguageType.English, cur_language_, src_str);
            else
            {
                // Environment.NewLine is turned into "\n" first so that a single-character Split
                // separates the lines; bare "\n" characters already in the text split lines too.
                src_str = src_str.Replace(Environment.NewLine, "\n");
                string[] strs = src_str.Split('\n');
                // Each line is looked up on its own, so a line without a translation stays as it
                // was while the others change.
                for (int i = 0; i < strs.Length; i++) strs[i] = ChangeLanguage(LanguageType.English, cur_language_, strs[i]);
                string output = string.Empty;
                // Lines are rejoined with Environment.NewLine, so the result uses it even where
                // the input had a bare "\n". Example: "Open" + NewLine + "Save" gives two lookups
                // and then "<Open translated>" + NewLine + "<Save translated>".
                for (int i = 0; i < strs.Length - 1; i++)
                {
                    output += strs[i] + Environment.NewLine;
                }
                // The last line gets no trailing separator. Split always returns at least one
                // element, so strs.Length - 1 is never negative.
                output += strs[strs.Length - 1];
                return output;
            }
        }

        /// <summary>
        /// 返回某种语言的字符串，转换为了指定的语言
        /// </summary>
        /// <param name="old_lng_type">原语言类型</param>
        /// <param name="new_lng_type">新语言类型</param>
        /// <param name="old_str">旧内容</param>
        /// <returns>新内容</returns>
        public static string ChangeLanguage(LanguageType old_lng_type, LanguageType new_lng_type, string old_str)
        {
            if (reader_ == null) return old_str; //防止默认实例构造函数阶段用到
            // The same source and target means there is nothing to look up; every alias counts as
            // English here.
            if (old_lng_type == new_lng_type) return old_str;
            if (old_str == null) return old_str;
            if (old_str == string.Empty) return old_str;
            string match = old_str;
            // Column names come from ColumnName, so an alias such as EN still uses the "English"
            // column name.
            string old_lng = ColumnName(old_lng_type);
            // Column numbers are the enum value plus one, so English gives 1, Simplified_Chinese 2
            // and Vietnamese 6; both the name and the number are handed to the reader.
            int old_colid = (int)old_lng_type + 1;
            string new_lng = ColumnName(new_lng_type);
            int new_colid = (int)new_lng_type + 1;

            string new_str = reader_.GetString(match, old_lng, old_colid, new_lng, new_colid);
            // "#VALUE!" and an empty result both count as no usable translation, so the caller
            // gets its input back unchanged.
            if (new_str == "#VALUE!") new_str = old_str;
            if (new_str == string.Empty) new_str = old_str;
            return new_str;
        }

        /// <summary>
        /// 修改窗体的语言
        /// </summary>
        /// <param name="old_lng">原语言类型</param>
        /// <param name="new_lng">新语言类型</param>
        public static void ChangeLanguage(LanguageType old_lng, LanguageType new_lng, System.Windows.Forms.Form form)
        {
            // old_lng must be the language the texts are in now, because every lookup matches them
            // against that language's column. The form title is done first, then every control
            // beneath the form.
            if (old_lng == new_lng)
                return;

            form.Text = ChangeLanguage(old_lng, new_lng, form.Text);

            ChangeLanguage(old_lng, new_lng, form.Controls);
        }

        /// <summary>
        /// 修改窗体内控件的语言
        /// </summary>
        /// <param name="old_lng">原语言类型</param>
        /// <param name="new_lng">新语言类型</param>
        public static void ChangeLanguage(LanguageType old_lng, LanguageType new_lng, System.Windows.Forms.Control.ControlCollection controls_collection)
        {
            // Visits each control in the collection and, for controls with children, their whole
            // subtree.
            if (old_lng == new_lng)
                return;

            //逐控件修改语言
            foreach (System.Windows.Forms.Control item in controls_collection)
            {
                object obj = item as object;
                Type type = item.GetType();
                System.Diagnostics.Debug.WriteLine(type.ToString());
                // Dispatches on the exact runtime type name, so a subclass of Label, Button or any
                // other listed type matches no case; it is reached only by the generic Text step
                // below, and only when it has child controls.
                switch (type.ToString())
                {
                    // The three address text boxes only get their right-click menus translated;
                    // their own Text is left as it is.
                    case "CommonUse.Controls.MACTextBox":
                        CommonUse.Controls.MACTextBox mac_txt = obj as CommonUse.Controls.MACTextBox;
                        if (mac_txt == null) break;
                        ChangeLanguage_MenuStrip(old_lng, new_lng, mac_txt.RightClickMenu.Items);
                        break;
                    case "CommonUse.Controls.IPTextBox":
                        CommonUse.Controls.IPTextBox ip_txt = obj as CommonUse.Controls.IPTextBox;
                        if (ip_txt == null) break;
                        ChangeLanguage_MenuStrip(old_lng, new_lng, ip_txt.RightClickMenu.Items);
                        break;
                    case "CommonUse.Controls.IPv6TextBox":
                        CommonUse.Controls.IPv6TextBox ipv6_txt = obj as CommonUse.Controls.IPv6TextBox;
                        if (ipv6_txt == null) break;
                        ChangeLanguage_MenuStrip(old_lng, new_lng, ipv6_txt.RightClickMenu.Items);
                        break;
                    case "Be.Windows.Forms.HexBox":
                        Be.Windows.Forms.HexBox hex_txt = obj as Be.Windows.Forms.HexBox;
                        if (hex_txt == null) break;
                        // HexBox menu texts come from Localize with fixed English keys, so they
                        // follow cur_language_ rather than old_lng and new_lng.
                        hex_txt.BuiltInContextMenu.CutMenuItemText = Localize("Cut");
                        hex_txt.BuiltInContextMenu.CopyMenuItemText = Localize("Copy");
                        hex_txt.BuiltInContextMenu.PasteMenuItemText = Localize("Paste");
                        hex_txt.BuiltInContextMenu.SelectAllMenuItemText = Localize("Select All");
                        break;
                    case "C1.Win.C1Ribbon.C1Ribbon":
                        C1.Win.C1Ribbon.C1Ribbon ribbon = obj as C1.Win.C1Ribbon.C1Ribbon;
                        if (ribbon == null) break;
                        ChangeLanguage_C1Ribbon(old_lng, new_lng, ribbon);
                        break;
                    // ToolStrip items get their tool tips translated as well, which the MenuStrip
                    // path below does not do.
                    case "System.Windows.Forms.ToolStrip":
                        ToolStrip toolstrip = obj as ToolStrip;
                        if (toolstrip == null) break;
                        ChangeLanguage_ToolStrip(old_lng, new_lng, toolstrip.Items);
                        break;
                    case "System.Windows.Forms.MenuStrip":
                        MenuStrip menu = obj as MenuStrip;
                        if (menu == null) break;
                        ChangeLanguage_MenuStrip(old_lng, new_lng, menu.Items);
                        break;
                    case "System.Windows.Forms.ContextMenuStrip": //标准Winform控件的右键菜单
                        ContextMenuStrip context_menu = obj as ContextMenuStrip;
                        if (context_menu == null) break;
                        ChangeLanguage_MenuStrip(old_lng, new_lng, context_menu.Items);
                        break;
                    case "System.Windows.Forms.Label":
                        Label lbl = obj as Label;
                        if (lbl == null) break;
                        lbl.Text = ChangeLanguage(old_lng, new_lng, lbl.Text);
                        break;
                    case "System.Windows.Forms.Button":
                        Button btn = obj as Button;
                        if (btn == null) break;
                        btn.Text = ChangeLanguage(old_lng, new_lng, btn.Text);
                        break;
                    case "System.Windows.Forms.CheckBox":
                        CheckBox cb = obj as CheckBox;
                        if (cb == null) break;
                        cb.Text = ChangeLanguage(old_lng, new_lng, cb.Text);
                        break;
                    case "System.Windows.Forms.RadioButton":
                        RadioButton rb = obj as RadioButton;
                        if (rb == null) break;
                        // A RadioButton with a Tag keeps its text; later siblings and their
                        // children are still visited.
                        if (rb.Tag != null) break;
                        rb.Text = ChangeLanguage(old_lng, new_lng, rb.Text);
                        break;
                    case "System.Windows.Forms.ComboBox":
                        ComboBox comboBox = obj as ComboBox;
                        if (comboBox == null) break;
                        // A bound ComboBox is changed through its data. Only a BindingSource over
                        // a Dictionary with byte, ushort or int keys and string values is handled;
                        // any other data source leaves the items unchanged.
                        if (comboBox.DataSource != null)//当绑定了数据源的情况，修改数据绑定的字典，从而修改了ComboBox里的项
                        {
                            BindingSource bindingSource = comboBox.DataSource as BindingSource;
                            if (bindingSource == null) break;
                            Dictionary<byte, string> dic_src_byte = bindingSource.DataSource as Dictionary<byte, string>;
                            Dictionary<ushort, string> dic_src_ushort = bindingSource.DataSource as Dictionary<ushort, string>;
                            Dictionary<int, string> dic_src_int = bindingSource.DataSource as Dictionary<int, string>;
                            if (dic_src_byte != null)//byte、字符串
                            {
                                // Keys are copied to an array first so the loop does not enumerate
                                // the same dictionary it is writing to.
                                byte[] keys = dic_src_byte.Keys.ToArray();
                                foreach (var key in keys) dic_src_byte[key] = ChangeLanguage(old_lng, new_lng, dic_src_byte[key]);
                            }
                            else if (dic_src_ushort != null)//ushort、字符串
                            {
                                ushort[] keys = dic_src_ushort.Keys.ToArray();
                                foreach (var key in keys) dic_src_ushort[key] = ChangeLanguage(old_lng, new_lng, dic_src_ushort[key]);
                            }
                            else if (dic_src_int != null)//int、字符串
                            {
                                int[] keys = dic_src_int.Keys.ToArray();
                                foreach (var key in keys) dic_src_int[key] = ChangeLanguage(old_lng, new_lng, dic_src_int[key]);
                            }
                        }
                        else//未绑定数据源的不带编号项，一项项修改
                        {
                            // Unbound items are replaced by the translation of their ToString
                            // text, so items that were not strings become strings.
                            for (int i = 0; i < comboBox.Items.Count; i++) comboBox.Items[i] = ChangeLanguage(old_lng, new_lng, comboBox.Items[i].ToString());
                        }
                        break;
                    case "System.Windows.Forms.TreeView":
                        TreeView tree = obj as TreeView;
                        if (tree == null) break;
                        ChangeLanguage_TreeNode(old_lng, new_lng, tree.Nodes);
                        break;
                    case "System.Windows.Forms.ListBox":
                        ListBox listbox = obj as ListBox;
                        if (listbox == null) break;
                        ChangeLanguage_ListBox(old_lng, new_lng, listbox);
                        break;
                }

                //递归循环，注意组合形成控件的Panel等内嵌式的控件
                if (item.Controls.Count > 0)
                {
                    // Only controls that have children get their own Text translated here, so a
                    // childless control of an unlisted type keeps its text. The recursion then
                    // reaches nested controls at any depth.
                    item.Text = ChangeLanguage(old_lng, new_lng, item.Text);
                    ChangeLanguage(old_lng, new_lng, item.Controls);
                }
            }
        }
        /// <summary>
        /// Recurses through every level of the tree. Name is translated as well as Text, so code
        /// that finds nodes by Name will see the translated value afterwards.
        /// </summary>
        public static void ChangeLanguage_TreeNode(LanguageType old_lng, LanguageType new_lng, TreeNodeCollection nodes)
        {
            if (nodes == null || nodes.Count == 0) return;
            foreach (TreeNode node in nodes)
            {
                node.Text = ChangeLanguage(old_lng, new_lng, node.Text);
                node.Name = ChangeLanguage(old_lng, new_lng, node.Name);
                ChangeLanguage_TreeNode(old_lng, new_lng, node.Nodes);
            }
        }
        /// <summary>
        /// Translates Text and ToolTipText of the items in this collection only, without descending
        /// into drop-down items.
        /// </summary>
        public static void ChangeLanguage_ToolStrip(LanguageType old_lng, LanguageType new_lng, ToolStripItemCollection bottons)
        {
            if (bottons == null || bottons.Count == 0) return;
            foreach (ToolStripItem item in bottons)
            {
                item.Text = ChangeLanguage(old_lng, new_lng, item.Text);
                item.ToolTipText = ChangeLanguage(old_lng, new_lng, item.ToolTipText);
            }
        }
        /// <summary>
        /// Items that are not ToolStripMenuItem are skipped together with anything beneath them;
        /// menu items recurse into their drop-downs at any depth.
        /// </summary>
        public static void ChangeLanguage_MenuStrip(LanguageType old_lng, LanguageType new_lng, ToolStripItemCollection menus)
        {
            if (menus == null || menus.Count == 0) return;
            foreach (ToolStripItem item in menus)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu == null) continue;//ToolStripSeparator
                menu.Text = ChangeLanguage(old_lng, new_lng, menu.Text);
                if (menu.DropDownItems.Count > 0) ChangeLanguage_MenuStrip(old_lng, new_lng, menu.DropDownItems);
            }
        }


        /// <summary>
        /// 改变表格里的文本，即先替换文本
        /// </summary>
        /// <param name="old_lng"></param>
        /// <param name="new_lng"></param>
        /// <param name="fpSheet"></param>
        public static void ChangeLanguage_Sheet(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet)
        {
            // Texts are done first, then cell types: column header, row header and all cells, then
            // column-level, row-level and per-cell button and combo types. On an empty sheet
            // RowCount - 1 is -1, so the cell loops do nothing.
            ChangeLanguage_SheetColumnHead(old_lng, new_lng, fpSheet);
            ChangeLanguage_SheetRowHead(old_lng, new_lng, fpSheet);
            ChangeLanguage_SheetCells(old_lng, new_lng, fpSheet, 0, 0, fpSheet.RowCount - 1, fpSheet.ColumnCount - 1);
            
            ChangeLanguage_SheetColumnHeadType(old_lng, new_lng, fpSheet);
            ChangeLanguage_SheetRowHeadType(old_lng, new_lng, fpSheet);
            ChangeLanguage_SheetCellType(old_lng, new_lng, fpSheet, 0, 0, fpSheet.RowCount - 1, fpSheet.ColumnCount - 1);
        }
        /// <summary>
        /// Every column header row and column is visited. Null values are skipped; others are
        /// replaced by the translation of their ToString text, so non-string header values become
        /// strings.
        /// </summary>
        public static void ChangeLanguage_SheetColumnHead(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet)
        {
            if (fpSheet == null) return;
            int rows = fpSheet.ColumnHeader.RowCount;
            int cols = fpSheet.ColumnHeader.Columns.Count;
            for (int row_id = 0; row_id < rows; row_id++)
            {
                for (int col_id = 0; col_id < cols; col_id++)
                {
                    if (fpSheet.ColumnHeader.Cells[row_id, col_id].Value != null)
                    {
                        fpSheet.ColumnHeader.Cells[row_id, col_id].Value = ChangeLanguage(old_lng, new_lng, fpSheet.ColumnHeader.Cells[row_id, col_id].Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Same as the column header version, over the row header's rows and columns.
        /// </summary>
        public static void ChangeLanguage_SheetRowHead(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet)
        {
            if (fpSheet == null) return;
            int rows = fpSheet.RowHeader.Rows.Count;
            int cols = fpSheet.RowHeader.ColumnCount;
            for (int row_id = 0; row_id < rows; row_id++)
            {
                for (int col_id = 0; col_id < cols; col_id++)
                {
                    if (fpSheet.RowHeader.Cells[row_id, col_id].Value != null)
                    {
                        fpSheet.RowHeader.Cells[row_id, col_id].Value = ChangeLanguage(old_lng, new_lng, fpSheet.RowHeader.Cells[row_id, col_id].Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// The range is inclusive at both ends and clipped to the sheet size. Example: start_row 0
        /// and end_row 100 on a 10-row sheet visit rows 0 to 9.
        /// </summary>
        public static void ChangeLanguage_SheetCells(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            if (fpSheet == null) return;
            int rows = fpSheet.RowCount;
            int cols = fpSheet.ColumnCount;
            for (int row_id = start_row; row_id <= end_row && row_id < rows; row_id++)
            {
                for (int col_id = start_col; col_id <= end_col && col_id < cols; col_id++)
                {
                    if (fpSheet.Cells[row_id, col_id].Value != null)
                    {
                        fpSheet.Cells[row_id, col_id].Value = ChangeLanguage(old_lng, new_lng, fpSheet.Cells[row_id, col_id].Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Only column-level ButtonCellType text and ComboBoxCellType items are translated;
        /// continue means that the first matching type is the only one handled for a column.
        /// </summary>
        public static void ChangeLanguage_SheetColumnHeadType(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet)
        {
            if (fpSheet == null) return;
            int cols = fpSheet.ColumnCount;
            for (int col_id = 0; col_id < cols; col_id++)
            {
                if (fpSheet.Columns[col_id].CellType == null) continue;
                FarPoint.Win.Spread.CellType.ButtonCellType btn = fpSheet.Columns[col_id].CellType as FarPoint.Win.Spread.CellType.ButtonCellType;
                if (btn != null)
                {
                    btn.Text = ChangeLanguage(old_lng, new_lng, btn.Text);
                    continue;
                }
                FarPoint.Win.Spread.CellType.ComboBoxCellType cmb = fpSheet.Columns[col_id].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
                if (cmb != null)
                {
                    List<string> new_items = new List<string>();
                    // Combo items are rebuilt as a new string array and assigned back, so every
                    // item becomes the translation of its ToString text.
                    for (int i = 0; i < cmb.Items.Length; i++) new_items.Add(ChangeLanguage(old_lng, new_lng, cmb.Items[i].ToString()));
                    cmb.Items = new_items.ToArray();
                    continue;
                }

            }
        }
        /// <summary>
        /// Walks the row-level cell type of every sheet row, not the row header cells, with the
        /// same button and combo handling as the column version.
        /// </summary>
        public static void ChangeLanguage_SheetRowHeadType(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet)
        {
            if (fpSheet == null) return;
            int rows = fpSheet.RowCount;
            for (int row_id = 0; row_id < rows; row_id++)
            {
                if (fpSheet.Rows[row_id].CellType == null) continue;
                FarPoint.Win.Spread.CellType.ButtonCellType btn = fpSheet.Rows[row_id].CellType as FarPoint.Win.Spread.CellType.ButtonCellType;
                if (btn != null)
                {
                    btn.Text = ChangeLanguage(old_lng, new_lng, btn.Text);
                    continue;
                }
                FarPoint.Win.Spread.CellType.ComboBoxCellType cmb = fpSheet.Rows[row_id].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
                if (cmb != null)
                {
                    List<string> new_items = new List<string>();
                    for (int i = 0; i < cmb.Items.Length; i++) new_items.Add(ChangeLanguage(old_lng, new_lng, cmb.Items[i].ToString()));
                    cmb.Items = new_items.ToArray();
                    continue;
                }
            }
        }
        /// <summary>
        /// Uses the same inclusive, size-clipped range as ChangeLanguage_SheetCells, but translates
        /// per-cell button and combo types instead of values.
        /// </summary>
        public static void ChangeLanguage_SheetCellType(LanguageType old_lng, LanguageType new_lng, FarPoint.Win.Spread.SheetView fpSheet, int start_row, int start_col, int end_row, int end_col)
        {
            if (fpSheet == null) return;
            int rows = fpSheet.RowCount;
            int cols = fpSheet.ColumnCount;
            for (int row_id = start_row; row_id <= end_row && row_id < rows; row_id++)
            {
                for (int col_id = start_col; col_id <= end_col && col_id < cols; col_id++)
                {
                    if (fpSheet.Cells[row_id, col_id].CellType == null) continue;
                    FarPoint.Win.Spread.CellType.ButtonCellType btn = fpSheet.Cells[row_id, col_id].CellType as FarPoint.Win.Spread.CellType.ButtonCellType;
                    if (btn != null)
                    {
                        btn.Text = ChangeLanguage(old_lng, new_lng, btn.Text);
                        continue;
                    }
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cmb = fpSheet.Cells[row_id, col_id].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
                    if (cmb != null)
                    {
                        List<string> new_items = new List<string>();
                        for (int i = 0; i < cmb.Items.Length; i++) new_items.Add(ChangeLanguage(old_lng, new_lng, cmb.Items[i].ToString()));
                        cmb.Items = new_items.ToArray();
                        continue;
                    }
                }
            }
        }


        //修改控件上提示文本的语言
        public static void ChangeLanguage_Toolip(LanguageType old_lng, LanguageType new_lng, System.Windows.Forms.ToolTip tooltip, System.Windows.Forms.Form form)
        {
            if (old_lng == new_lng)
                return;

            // The ToolTip component stores a text per control, so the form and each descendant are
            // queried one by one; controls with no tip are left unset.
            string old_str = tooltip.GetToolTip(form);
            if (old_str != null && old_str != string.Empty)
            {
                string new_str = ChangeLanguage(old_lng, new_lng, old_str);
                tooltip.SetToolTip(form, new_str);
            }

            ChangeLanguage_Toolip(old_lng, new_lng, tooltip, form.Controls);
        }
        public static void ChangeLanguage_Toolip(LanguageType old_lng, LanguageType new_lng, System.Windows.Forms.ToolTip tooltip, System.Windows.Forms.Control.ControlCollection controls_collection)
        {
            if (old_lng == new_lng)
                return;

            // Descends into every child, whether or not the parent had a tip of its own.
            foreach (System.Windows.Forms.Control item in controls_collection)
            {
                string old_str = tooltip.GetToolTip(item);
                if (old_str != null && old_str != string.Empty)
                {
                    string new_str = ChangeLanguage(old_lng, new_lng, old_str);
                    tooltip.SetToolTip(item, new_str);
                }

                if (item.Controls.Count > 0)
                {
                    ChangeLanguage_Toolip(old_lng, new_lng, tooltip, item.Controls);
                }
            }
        }
        public static void ChangeLanguage_C1Ribbon(LanguageType old_lng, LanguageType new_lng, C1.Win.C1Ribbon.C1Ribbon ribbon)
        {
            // Translates the application menu's texts, the quick access toolbar tip and the left
            // pane, right pane and config toolbar items before going through the tabs.
            ribbon.ApplicationMenu.Text = ChangeLanguage(old_lng, new_lng, ribbon.ApplicationMenu.Text);
            ribbon.ApplicationMenu.ToolTip = ChangeLanguage(old_lng, new_lng, ribbon.ApplicationMenu.ToolTip);
            ribbon.ApplicationMenu.Description = ChangeLanguage(old_lng, new_lng, ribbon.ApplicationMenu.Description);
            ribbon.Qat.ToolTip = ChangeLanguage(old_lng, new_lng, ribbon.Qat.ToolTip);
            ChangeLanguage_C1Ribbon(old_lng, new_lng, ribbon.ApplicationMenu.LeftPaneItems);
            ChangeLanguage_C1Ribbon(old_lng, new_lng, ribbon.ApplicationMenu.RightPaneItems);
            ChangeLanguage_C1Ribbon(old_lng, new_lng, ribbon.ConfigToolBar.Items);

            //设置Tab下的项目的语言
            foreach (C1.Win.C1Ribbon.RibbonTab tab in ribbon.Tabs)
            {
                // Each tab and each group in it gets its own text, and every item of every group
                // is translated through the collection overload.
                tab.Text = ChangeLanguage(old_lng, new_lng, tab.Text);
                tab.ToolTip = ChangeLanguage(old_lng, new_lng, tab.ToolTip);
                foreach (C1.Win.C1Ribbon.RibbonGroup group in tab.Groups)
                {
                    group.Text = ChangeLanguage(old_lng, new_lng, group.Text);
                    ChangeLanguage_C1Ribbon(old_lng, new_lng, group.Items);
                }
            }

            ribbon.UpdateToolTip();
        }

        /// <summary>
        /// Translates each item by its type and recurses into the item collections of menus, list
        /// items and split buttons.
        /// </summary>
        public static void ChangeLanguage_C1Ribbon(LanguageType old_lng, LanguageType new_lng, C1.Win.C1Ribbon.RibbonItemCollection items)
        {
            //设置单个RibbonItem的语言
            foreach (C1.Win.C1Ribbon.RibbonItem item in items)
            {
                // The type checks are separate ifs, not else-ifs, so an item whose type passes
                // more than one check is handled in each matching block.
                if (item is C1.Win.C1Ribbon.RibbonLabel)
                {
                    C1.Win.C1Ribbon.RibbonLabel v1 = item as C1.Win.C1Ribbon.RibbonLabel;
                    v1.Text = ChangeLanguage(old_lng, new_lng, v1.Text);
                    v1.ToolTip = ChangeLanguage(old_lng, new_lng, v1.ToolTip);
                    v1.Description = ChangeLanguage(old_lng, new_lng, v1.Description);
                }
                if (item is C1.Win.C1Ribbon.RibbonButton)
                {
                    C1.Win.C1Ribbon.RibbonButton v1 = item as C1.Win.C1Ribbon.RibbonButton;
                    v1.Text = ChangeLanguage(old_lng, new_lng, v1.Text);
                    v1.ToolTip = ChangeLanguage(old_lng, new_lng, v1.ToolTip);
                    v1.Description = ChangeLanguage(old_lng, new_lng, v1.Description);
                }
                if (item is C1.Win.C1Ribbon.RibbonMenu)
                {
                    C1.Win.C1Ribbon.RibbonMenu v1 = item as C1.Win.C1Ribbon.RibbonMenu;
                    v1.Text = ChangeLanguage(old_lng, new_lng, v1.Text);
                    v1.ToolTip = ChangeLanguage(old_lng, new_lng, v1.ToolTip);
                    v1.Description = ChangeLanguage(old_lng, new_lng, v1.Description);
                    ChangeLanguage_C1Ribbon(old_lng, new_lng, v1.Items);
                }
                //如C1.Win.C1Ribbon.RibbonColorPicker
                if (item is C1.Win.C1Ribbon.RibbonListItem) //RibbonColorPicker
                {
                    // List items such as combo boxes and color pickers have only their child items
                    // translated, not their own texts.
                    C1.Win.C1Ribbon.RibbonListItem v1 = item as C1.Win.C1Ribbon.RibbonListItem;
                    ChangeLanguage_C1Ribbon(old_lng, new_lng, v1.Items);
                }
                //把 RibbonSeparator、RibbonSpring等无需修改语言的过滤掉
                //RibbonFilterTextBox、RibbonImageComboBox、RibbonComboBox、RibbonColorPicker 继承自 RibbonListItem
                //RibbonButton的子类：RibbonCheckBox、RibbonSplitButton
                //RibbonMenu的子类：RibbonDropDownMenu、RibbonDropDownGroup、RibbonBackstageView
                if (item is C1.Win.C1Ribbon.RibbonSplitButton) //当需要修改语言的类用到了继续继承时，需要逐个添加。
                {
                    C1.Win.C1Ribbon.RibbonSplitButton v1 = item as C1.Win.C1Ribbon.RibbonSplitButton;
                    v1.Text = ChangeLanguage(old_lng, new_lng, v1.Text);
                    v1.ToolTip = ChangeLanguage(old_lng, new_lng, v1.ToolTip);
                    v1.Description = ChangeLanguage(old_lng, new_lng, v1.Description);
                    ChangeLanguage_C1Ribbon(old_lng, new_lng, v1.Items);
                }
            }
        }

        /// <summary>
        /// Only string items are replaced, each in place at its index, so the order is kept; other
        /// objects keep their display text.
        /// </summary>
        public static void ChangeLanguage_ListBox(LanguageType old_lng, LanguageType new_lng, ListBox list_box)
        {
            if (list_box == null) return;
            if (list_box.Items.Count == 0) return;
            for (int i = 0; i < list_box.Items.Count; i++)
            {
                object obj = list_box.Items[i];
                string str = obj as string;
                if (str == null) continue;
                list_box.Items[i] = ChangeLanguage(old_lng, new_lng, str);
            }
        }

    }
}

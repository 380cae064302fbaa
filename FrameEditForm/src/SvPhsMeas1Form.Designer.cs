namespace FrameEditForm
{
	partial class SvPhsMeas1Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disponga de los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_tags_remove = new System.Windows.Forms.Button();
			this.button_tags_append = new System.Windows.Forms.Button();
			this.cFpSpread_tlvs = new FarPoint.Win.Spread.FpSpread();
			this.cFpSpread_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button_cancel = new System.Windows.Forms.Button();
			this.button_ok = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_tags_remove
			// 
			this.button_tags_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_tags_remove.Location = new System.Drawing.Point(658, 37);
			this.button_tags_remove.Name = "button_tags_remove";
			this.button_tags_remove.Size = new System.Drawing.Size(34, 27);
			this.button_tags_remove.TabIndex = 18;
			this.button_tags_remove.Text = "-";
			this.button_tags_remove.UseVisualStyleBackColor = true;
			this.button_tags_remove.Click += new System.EventHandler(this.button_tags_remove_Click);
			// 
			// button_tags_append
			// 
			this.button_tags_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_tags_append.Location = new System.Drawing.Point(658, 4);
			this.button_tags_append.Name = "button_tags_append";
			this.button_tags_append.Size = new System.Drawing.Size(34, 27);
			this.button_tags_append.TabIndex = 17;
			this.button_tags_append.Text = "+";
			this.button_tags_append.UseVisualStyleBackColor = true;
			this.button_tags_append.Click += new System.EventHandler(this.button_tags_append_Click);
			// 
			// cFpSpread_tlvs
			// 
			this.cFpSpread_tlvs.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
			this.cFpSpread_tlvs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cFpSpread_tlvs.AutoClipboard = false;
			this.cFpSpread_tlvs.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
			this.cFpSpread_tlvs.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.cFpSpread_tlvs.EditModeReplace = true;
			this.cFpSpread_tlvs.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.cFpSpread_tlvs.Location = new System.Drawing.Point(10, 4);
			this.cFpSpread_tlvs.Name = "cFpSpread_tlvs";
			this.cFpSpread_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.cFpSpread_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tlvs_Sheet1});
			this.cFpSpread_tlvs.Size = new System.Drawing.Size(639, 290);
			this.cFpSpread_tlvs.TabIndex = 16;
			this.cFpSpread_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// cFpSpread_tlvs_Sheet1
			// 
			this.cFpSpread_tlvs_Sheet1.Reset();
			this.cFpSpread_tlvs_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.cFpSpread_tlvs_Sheet1.ColumnCount = 14;
			this.cFpSpread_tlvs_Sheet1.RowCount = 0;
			this.cFpSpread_tlvs_Sheet1.ActiveColumnIndex = -1;
			this.cFpSpread_tlvs_Sheet1.ActiveRowIndex = -1;
			this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
			this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Value";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Validity";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Overflow";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Out of Range";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Bad Reference";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Oscillatory";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Failure";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Old Data";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Inconsistent";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Inaccurate";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "Source";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "Test";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "Operator Blocked";
			this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "Derived";
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
			numberCellType1.AllowEditorVerticalAlign = true;
			numberCellType1.DecimalPlaces = 0;
			numberCellType1.EnableSubEditor = false;
			numberCellType1.MaximumValue = 4294967295D;
			numberCellType1.MinimumValue = 0D;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(0).CellType = numberCellType1;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Label = "Value";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Locked = false;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Width = 131F;
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
			numberCellType2.AllowEditorVerticalAlign = true;
			numberCellType2.DecimalPlaces = 0;
			numberCellType2.EnableSubEditor = false;
			numberCellType2.MaximumValue = 3D;
			numberCellType2.MinimumValue = 0D;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(1).CellType = numberCellType2;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Label = "Validity";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Locked = false;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Width = 66F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(2).CellType = checkBoxCellType1;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Label = "Overflow";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Width = 66F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(3).CellType = checkBoxCellType2;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Label = "Out of Range";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(3).Width = 82F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(4).CellType = checkBoxCellType3;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(4).Label = "Bad Reference";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(4).Width = 90F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(5).CellType = checkBoxCellType4;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(5).Label = "Oscillatory";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(5).Width = 70F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType5 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(6).CellType = checkBoxCellType5;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(6).Label = "Failure";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType6 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(7).CellType = checkBoxCellType6;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(7).Label = "Old Data";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(8).CellType = checkBoxCellType7;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(8).Label = "Inconsistent";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(8).Width = 82F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType8 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(9).CellType = checkBoxCellType8;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(9).Label = "Inaccurate";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(9).Width = 68F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType9 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(10).CellType = checkBoxCellType9;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(10).Label = "Source";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType10 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(11).CellType = checkBoxCellType10;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(11).Label = "Test";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType11 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(12).CellType = checkBoxCellType11;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(12).Label = "Operator Blocked";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(12).Width = 102F;
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType12 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.cFpSpread_tlvs_Sheet1.Columns.Get(13).CellType = checkBoxCellType12;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.Columns.Get(13).Label = "Derived";
			this.cFpSpread_tlvs_Sheet1.Columns.Get(13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
			this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.cFpSpread_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.button_cancel);
			this.panel2.Controls.Add(this.button_ok);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 301);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(702, 35);
			this.panel2.TabIndex = 19;
			// 
			// button_cancel
			// 
			this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Location = new System.Drawing.Point(367, 5);
			this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(88, 25);
			this.button_cancel.TabIndex = 11;
			this.button_cancel.Text = "Cancel";
			this.button_cancel.UseVisualStyleBackColor = true;
			this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
			// 
			// button_ok
			// 
			this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button_ok.Location = new System.Drawing.Point(247, 5);
			this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new System.Drawing.Size(88, 25);
			this.button_ok.TabIndex = 10;
			this.button_ok.Text = "Apply";
			this.button_ok.UseVisualStyleBackColor = true;
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
			// 
			// SvPhsMeas1Form
			// 
			this.AcceptButton = this.button_ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_cancel;
			this.ClientSize = new System.Drawing.Size(702, 336);
			this.Controls.Add(this.button_tags_remove);
			this.Controls.Add(this.button_tags_append);
			this.Controls.Add(this.cFpSpread_tlvs);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SvPhsMeas1Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PhsMeas1 Edit";
			((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}		
		#endregion
		private System.Windows.Forms.Button button_tags_remove;
		private System.Windows.Forms.Button button_tags_append;
		private FarPoint.Win.Spread.FpSpread cFpSpread_tlvs;
		private FarPoint.Win.Spread.SheetView cFpSpread_tlvs_Sheet1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button button_cancel;	
		private System.Windows.Forms.Button button_ok;
	}
}

/*
 * Lets the user edit a list of PhsMeas1 records in a 14-column grid, one record per row. SetConfig
 * loads at most 30 records into the grid. The "+" and "-" buttons add a row of default values or
 * drop the last row, and they keep the same 30-row limit. GetConfig then rebuilds the caller's
 * list from whatever rows the grid holds. Apply and Cancel only set DialogResult, so the caller
 * decides when to call GetConfig.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;

#endregion
namespace FrameEditForm
{
	public partial class SvPhsMeas1Form : Form
	{
		/// <summary>
		/// Each member's ordinal is used as a grid column index, so this order must match the
		/// designer's columns (value at 0 through derived at 13). Reordering members would read and
		/// write the wrong cells.
		/// </summary>
		private enum ColIndex
		{
			value,
			validity,
			overflow,
			outofrange,
			badreference,
			oscillatory,
			failure,
			olddata,
			inconsistent,
			inaccurate,
			source,
			teset,
			operatorblocked,
			derived,
		}
		public SvPhsMeas1Form()
		{
			InitializeComponent();
		}

		public void SetConfig(List<config.headers.Sv.PhsMeas1> config)
		{
			// Caps the grid at 30 rows. For example, 45 records give 30 rows. If GetConfig later
			// rebuilds that same list, the last 15 records are gone, because GetConfig clears the
			// list first.
			if (config.Count() > 30)	cFpSpread_tlvs_Sheet1.RowCount = 30;
			else						cFpSpread_tlvs_Sheet1.RowCount = config.Count;
			
			// row always equals i here, since both start at 0 and both advance once per pass.
			int row= 0;
			for (int i = 0; (i < config.Count) && (i < 30); ++i)
			{
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.value].Value    				= config[i].value;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.validity].Value    			= config[i].validity;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.overflow].Value    			= config[i].overflow;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.outofrange].Value    		= config[i].outofrange;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.badreference].Value    		= config[i].badreference;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.oscillatory].Value    		= config[i].oscillatory;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.failure].Value    			= config[i].failure;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.olddata].Value    			= config[i].olddata;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.inconsistent].Value    		= config[i].inconsistent;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.inaccurate].Value    		= config[i].inaccurate;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.source].Value    			= config[i].source;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.teset].Value    				= config[i].teset;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.operatorblocked].Value    	= config[i].operatorblocked;
				cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.derived].Value    			= config[i].derived;
				++row;
			}
		}

		/// <summary>
		/// Clears the passed list, then appends one new record per grid row, so its count ends
		/// equal to RowCount and an empty grid yields an empty list. Convert turns a null cell into
		/// 0 or false. A number too large for the target type throws OverflowException. The grid's
		/// cell types keep value within 0..4294967295 and validity within 0..3, which fit uint and
		/// byte.
		/// </summary>
		public void GetConfig(ref List<config.headers.Sv.PhsMeas1> config)
		{
			config.Clear();
			for (int row = 0; row < cFpSpread_tlvs_Sheet1.RowCount; ++ row)
			{
				// After Clear, adding first makes config[row] refer to the record just appended.
				config.Add(new config.headers.Sv.PhsMeas1());
				config[row].value					= Convert.ToUInt32	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.value].Value);
				config[row].validity				= Convert.ToByte	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.validity].Value);
				config[row].overflow				= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.overflow].Value);
				config[row].outofrange				= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.outofrange].Value);
				config[row].badreference			= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.badreference].Value);
				config[row].oscillatory				= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.oscillatory].Value);
				config[row].failure					= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.failure].Value);
				config[row].olddata					= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.olddata].Value);
				config[row].inconsistent			= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.inconsistent].Value);
				config[row].inaccurate				= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.inaccurate].Value);
				config[row].source					= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.source].Value);
				config[row].teset					= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.teset].Value);
				config[row].operatorblocked			= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.operatorblocked].Value);
				config[row].derived					= Convert.ToBoolean	(cFpSpread_tlvs_Sheet1.Cells[row, (int)ColIndex.derived].Value);
			}
		}
		
		#region event handler

		private void button_tags_append_Click(object sender, EventArgs e)
		{
			// The current row count is also the index the new row will get, for example 3 rows
			// gives index 3.
			int row = cFpSpread_tlvs_Sheet1.RowCount;
			// Same 30-row ceiling as SetConfig, so further clicks do nothing once the grid is
			// full.
			if (row >= 30) return;

			cFpSpread_tlvs_Sheet1.Rows.Add(row, 1);
			
			// Default values come from the record type's own SetToDefault, so a new row matches a
			// freshly defaulted record.
			var dflt = new config.headers.Sv.PhsMeas1();
			dflt.SetToDefault();

			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.value].Value    		= dflt.value;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.validity].Value    		= dflt.validity;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.overflow].Value    		= dflt.overflow;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.outofrange].Value    	= dflt.outofrange;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.badreference].Value    	= dflt.badreference;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.oscillatory].Value    	= dflt.oscillatory;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.failure].Value    		= dflt.failure;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.olddata].Value    		= dflt.olddata;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.inconsistent].Value    	= dflt.inconsistent;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.inaccurate].Value    	= dflt.inaccurate;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.source].Value    		= dflt.source;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.teset].Value    		= dflt.teset;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.operatorblocked].Value	= dflt.operatorblocked;
			cFpSpread_tlvs_Sheet1.Cells						[row, (int)ColIndex.derived].Value    		= dflt.derived;
		}

		private void button_tags_remove_Click(object sender, EventArgs e)
		{
			if (cFpSpread_tlvs_Sheet1.RowCount == 0) return;

			// Lowering RowCount drops only the last row. The guard above makes an empty grid a
			// no-op.
			cFpSpread_tlvs_Sheet1.RowCount--;
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			// On a modal dialog, setting DialogResult closes the form. Because Apply is the
			// AcceptButton, Enter takes this path too.
			DialogResult = DialogResult.OK;
		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			// The designer already gives this button DialogResult.Cancel and makes it the
			// CancelButton, so Esc closes the form the same way.
			DialogResult = DialogResult.Cancel;
		}

		#endregion

	}
}

/*
 * Edits an MPLS label stack in a grid, one row per label with its label value, experimental bits
 * and time to live, plus a payload type picked from a list. SetConfig copies a Mpls2 header into
 * the grid and list, and GetConfig copies them back. Row edits reach the header only when
 * GetConfig runs, for instance on a payload type change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FrameEditForm
{
    public partial class MplsForm : ProtocolPageFormBase
    {
        public MplsForm(  ): base()  
        {
            InitializeComponent();
           InitTypeCombox();


        }
        /// <summary>
        /// Binds byte keys 0 to 3 so that SelectedValue is the byte key and the text is what is
        /// shown.
        /// </summary>
        void InitTypeCombox()
        {
          
            // The handler is detached while the data source is set, because binding can change the
            // selected index and would run GetConfig before any header is loaded.
            comboBox_type.SelectedIndexChanged -= new System.EventHandler(this. comboBox_type_SelectedIndexChanged);
            Dictionary<byte,string> type = new Dictionary<byte,string>() ;
           

                type.Add( 0, "None");
                type.Add(1, "Ethernet II");
                type.Add(2, "IPv4");
             
                type.Add(3, "IPv6");



            BindingSource bs = new BindingSource();
            bs.DataSource = type;
            comboBox_type.DataSource = bs;
         comboBox_type.ValueMember = "Key";
         comboBox_type.DisplayMember = "Value";
         comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_type_SelectedIndexChanged);
        }

       
        /// <summary>
        /// Stores both arguments in the base-class fields that GetConfig later uses, then fills the
        /// grid only when the head is an Mpls2.
        /// </summary>
        public override void SetConfig(config.headers.ProtocolHeads heads,config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            heads_ = heads;
            head_ = head;

            config.headers.Mpls2 mpls2 = head_ as config.headers.Mpls2 ;

           

            if (mpls2 == null) return;
            config.headers.Mpls mpls = mpls2;
            // Detached so that setting SelectedValue below does not write back and post an event
            // during loading.
            comboBox_type.SelectedIndexChanged -= new System.EventHandler(this. comboBox_type_SelectedIndexChanged);
            // Only the first ten entries are shown: with 12 entries the grid gets 10 rows, "Label
            // # 1" to "Label # 10".
            if (mpls.getCount()>10)
                 cFpSpread1_Sheet_mpls.RowCount = 10;
            else  cFpSpread1_Sheet_mpls.RowCount = mpls.getCount();
            int nowrow = 0;
            for (int i = 0; (i < mpls.getCount() && i < 10); i++, nowrow++)
            {

                cFpSpread1_Sheet_mpls.Cells[nowrow, 0].Value = "Label # " + (i + 1).ToString();

                cFpSpread1_Sheet_mpls.Cells[nowrow, 1].Value = mpls[i].label;
                cFpSpread1_Sheet_mpls.Cells[nowrow, 2].Value = mpls[i].exp;
                cFpSpread1_Sheet_mpls.Cells[nowrow, 3].Value = mpls[i].ttl;
            }


            comboBox_type.SelectedValue = mpls2.payload_type;
            comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_type_SelectedIndexChanged);
        }




        /// <summary>
        /// Reads from the stored head_ field. The head argument is only checked for null. Row i
        /// always updates entry i.
        /// </summary>
        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;

            config.headers.Mpls2 mpls2 = head_ as config.headers.Mpls2;
            if (mpls2 == null) return;
            config.headers.Mpls mpls = mpls2;
            // Resizes by the difference: 12 entries against 10 rows calls remove(2), and 3 entries
            // against 5 rows calls append(2).
            if (mpls.getCount() > cFpSpread1_Sheet_mpls.RowCount)
                mpls.remove(mpls.getCount() - cFpSpread1_Sheet_mpls.RowCount);
            else if (mpls.getCount() < cFpSpread1_Sheet_mpls.RowCount)
                mpls.append(cFpSpread1_Sheet_mpls.RowCount - mpls.getCount());


            for (int i = 0; (i < cFpSpread1_Sheet_mpls.RowCount); i++)
            {

                // An empty cell converts to 0. Column cell types bound the values to 0–1048575,
                // 0–7 and 0–255.
                mpls [i].label = Convert.ToInt32(cFpSpread1_Sheet_mpls.Cells[i, 1].Value);
                mpls [i].exp = Convert.ToInt32(cFpSpread1_Sheet_mpls.Cells[i, 2].Value);
                mpls [i].ttl = Convert.ToInt32(cFpSpread1_Sheet_mpls.Cells[i, 3].Value) ;

            }

            mpls2.SetPayloadType(Convert.ToByte(comboBox_type.SelectedValue), heads); 

        }






        /// <summary>
        /// Any type change writes the whole grid back, not just the type.
        /// </summary>
        private void comboBox_type_SelectedIndexChanged(object sender, EventArgs e)
        {

            GetConfig( ref heads_, ref head_);
            PostEvent(null);
        }




        private void button_mpls_append_Click(object sender, EventArgs e)
        {

            int rows = cFpSpread1_Sheet_mpls.RowCount;
            // Stops at ten rows, the same limit SetConfig displays.
            if (rows >= 10) return;
           
            // With 3 rows, the new row has index 3 and shows "Label # 4".
            cFpSpread1_Sheet_mpls.Rows.Add(rows, 1);
            cFpSpread1_Sheet_mpls.Cells[rows, 0].Value = "Label # " + (rows + 1).ToString();
            cFpSpread1_Sheet_mpls.Cells[rows, 1].Value = 0;
            cFpSpread1_Sheet_mpls.Cells[rows, 2].Value = 0;
            cFpSpread1_Sheet_mpls.Cells[rows, 3].Value = 0;
        }

        private void button_mpls_remove_Click(object sender, EventArgs e)
        {
            // Keeps at least one row. The header loses the dropped entry only on the next
            // GetConfig.
            if (cFpSpread1_Sheet_mpls.RowCount == 1) return;

            cFpSpread1_Sheet_mpls.RowCount --;

         

        }















    }
}

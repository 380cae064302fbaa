// Stand-in for the ComponentOne data view (C1.Data.C1DataView), written from this project's
// callers: the port map forms' designer code creates one and sets these properties, and nothing
// reads it back.
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace C1.Data
{
    public class C1DataView : Component, ISupportInitialize
    {
        public Control BindingContextCtrl { get; set; }
        public DataSet DataSet { get; set; }
        public string TableName { get; set; }
        public string TableViewName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

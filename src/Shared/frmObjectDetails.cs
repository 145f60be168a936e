using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Base of the details dialogs: shows one record of the database, a field a line.
    /// </summary>
    public class frmObjectDetails : Form
    {
        protected Tools oTools;
        protected ListView lvwDetails = new ListView();
        private static readonly string[] asRoutingColumns = { "SENT_BY", "SENT_TO", "USER_NAMES", "SEND_ON", "SENT_ON", "ACTION_PERFORMED", "OUTBOX_COMMENTS", "MAIL_MESSAGE", "MESSAGE" };

        public frmObjectDetails(ref Tools roTools, string sCaption)
        {
            oTools = roTools;
            Text = sCaption;
            Size = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            lvwDetails.Dock = DockStyle.Fill;
            lvwDetails.View = System.Windows.Forms.View.Details;
            lvwDetails.FullRowSelect = true;
            lvwDetails.Columns.Add("Field", 160);
            lvwDetails.Columns.Add("Value", 290);
            Controls.Add(lvwDetails);
        }

        /// <summary>
        /// Shows the fields of the first row of sSql (values as the parameters @P0, @P1, ...);
        /// returns false, showing nothing, when there is no row.
        /// </summary>
        protected bool ShowRecord(string sSql, params object[] aoValues)
        {
            DataTable oDt = oTools.GetParameterisedData(sSql, aoValues);
            lvwDetails.Items.Clear();
            if (oDt.Rows.Count == 0) return false;
            foreach (DataColumn oColumn in oDt.Columns)
                lvwDetails.Items.Add(new ListViewItem(new string[] { oColumn.ColumnName, oDt.Rows[0][oColumn].ToString() }));
            return true;
        }
    
        /// <summary>
        /// Adds below the details a list of the workflow rows a caller handed in, with those of
        /// asRoutingColumns the rows have; nothing when oDsRows is null.
        /// </summary>
        protected void ShowRouting(DataSet oDsRows)
        {
            if (oDsRows == null) return;
            DataTable oDt = oDsRows.Tables[0];
            string[] asShown = Array.FindAll(asRoutingColumns, s => oDt.Columns.Contains(s));
            ListView lvwRouting = new ListView { Dock = DockStyle.Bottom, Height = 120, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            foreach (string sColumn in asShown) lvwRouting.Columns.Add(sColumn, 110);
            foreach (DataRow oRow in oDt.Rows)
                lvwRouting.Items.Add(new ListViewItem(Array.ConvertAll(asShown, s => oRow[s].ToString())));
            Controls.Add(lvwRouting);
        }
    }
}

/*
 * Shows a fixed-size dialog for the first row of the DataSet handed in and, on Save, inserts one
 * TIMESHEET row for the login through Tools.GetParameterisedData, with the values passed as @P0 to
 * @P5. The row's OBJECT_TYPE picks the id column: "TSK" takes TASK_ID, and any other type takes
 * IDOC_ID. A failed insert shows its message, tries to log the error and leaves the dialog open
 * with the user's entries.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Timesheet
{
    /// <summary>
    /// Books the login's time (date, hours, remark) on the task or document of the row handed in
    /// (OBJECT_TYPE, OBJ_TYPE, OBJECT_NO and TASK_ID or IDOC_ID) into TIMESHEET.
    /// </summary>
    public class frmWorkspaceDetails : Form
    {
        private Tools oTools;
        private DataRow oObject;
        private DateTimePicker dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(90, 12), Width = 120 };
        /// <summary>
        /// Hours run from 0.25 to 24 in quarter steps and start at 1; two decimal places keep a
        /// value such as 7.75 exact.
        /// </summary>
        private NumericUpDown nudHours = new NumericUpDown { DecimalPlaces = 2, Increment = 0.25M, Minimum = 0.25M, Maximum = 24, Value = 1, Location = new Point(90, 42), Width = 80 };
        private TextBox txtRemark = new TextBox { Multiline = true, Location = new Point(90, 72), Size = new Size(250, 60) };

        public frmWorkspaceDetails(bool bIsWorkspaceObject, DataSet oDsObjects, ref Tools roTools)
        {
            oTools = roTools;
            // Only the first row of the first table is read; an empty table throws here, before
            // any control is built.
            oObject = oDsObjects.Tables[0].Rows[0];
            Text = "Timesheet - " + oObject["OBJ_TYPE"] + " " + oObject["OBJECT_NO"];
            ClientSize = new Size(360, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button btnSave = new Button { Text = "Save", Location = new Point(184, 144) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(265, 144) };
            btnSave.Click += btnSave_Click;
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { new Label { Text = "Date", Location = new Point(12, 15), AutoSize = true }, dtpDate,
                new Label { Text = "Hours", Location = new Point(12, 45), AutoSize = true }, nudHours,
                new Label { Text = "Remark", Location = new Point(12, 75), AutoSize = true }, txtRemark, btnSave, btnCancel });
            // Enter saves and Escape cancels.
            AcceptButton = btnSave;
            CancelButton = btnCancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // dtpDate.Value.Date drops the time of day, so a booking picked at 14:30 stores
                // midnight of that day.
                oTools.GetParameterisedData("INSERT INTO TIMESHEET (LOGIN_NAME, OBJECT_TYPE, OBJECT_ID, WORK_DATE, HOURS, REMARK) VALUES (@P0, @P1, @P2, @P3, @P4, @P5)",
                    oTools.LoginName, oObject["OBJECT_TYPE"], oObject[oObject["OBJECT_TYPE"].ToString() == "TSK" ? "TASK_ID" : "IDOC_ID"], dtpDate.Value.Date, nudHours.Value, txtRemark.Text);
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A failure of the log itself is swallowed, so the message box stays the only
                // report.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnSave_Click", Name, "Timesheet");
                }
                catch { }
            }
        }
    }
}

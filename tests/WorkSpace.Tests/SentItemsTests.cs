/*
 * Drives the Sent Items pane the way the workspace opens it. A main workspace form is shown once
 * per test, its ShowObject method is invoked for the Sent Items folder, and the pane is read from
 * a field of the main form. A timer started in the constructor answers modal windows every 100 ms
 * and records message texts and dialog type names in lstShown, so tests can assert which windows
 * appeared. Tests seed routings with Route, run the pane's handlers or nav bar items through
 * reflection, and check the grid's data view, the layout and the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;
using static WorkSpace.Tests.Db;

namespace WorkSpace.Tests
{
    /// <summary>The Sent Items pane, opened as the tree's Sent Items folder opens it, through its own handlers.</summary>
    [Collection("UI")]
    public class SentItemsTests : IDisposable
    {
        /// <summary>
        /// Windows the timer saw, in order: a message box's text, or a dialog's type name, with "
        /// without record" added for an object details dialog whose list is empty.
        /// </summary>
        readonly List<string> lstShown = new List<string>();
        readonly Timer oTimer = new Timer { Interval = 100 };
        /// <summary>
        /// Result given to message boxes; tests switch it to No or Yes to answer a confirmation.
        /// </summary>
        DialogResult eAnswer = DialogResult.OK;
        /// <summary>
        /// When set, it fills a dialog before the dialog's accept button is clicked; when null, the
        /// dialog is simply closed.
        /// </summary>
        Action<Form> oFill;
        /// <summary>
        /// Created on the first Open and reused by later Opens in the same test, so a reopened pane
        /// belongs to the same workspace.
        /// </summary>
        frmWorkspaceMainUI oMain;

        /// <summary>
        /// Answers every modal window: a message box with eAnswer, keeping its text; a dialog, keeping
        /// its type name, is filled by oFill and accepted, or closed when there is no oFill.
        /// </summary>
        public SentItemsTests()
        {
            oTimer.Tick += (s, e) =>
            {
                // Only the first modal form is handled on each tick; with none open the tick does
                // nothing.
                Form oBox = Application.OpenForms.Cast<Form>().FirstOrDefault(b => b.Modal);
                if (oBox == null) return;
                // A message box is told apart from other dialogs by having a msgbox_text field.
                FieldInfo oText = oBox.GetType().GetField("msgbox_text", Any);
                if (oText != null) { lstShown.Add((string)oText.GetValue(oBox)); oBox.DialogResult = eAnswer; return; }
                lstShown.Add(oBox.GetType().Name + (oBox is frmObjectDetails && F<ListView>(oBox, "lvwDetails").Items.Count == 0 ? " without record" : ""));
                if (oFill == null) oBox.Close();
                else { oFill(oBox); oBox.AcceptButton.PerformClick(); }
            };
            oTimer.Start();
        }

        /// <summary>
        /// Stops the timer and disposes the workspace, so no window outlives the test.
        /// </summary>
        public void Dispose() { oTimer.Dispose(); oMain?.Dispose(); }

        /// <summary>
        /// Runs a handler of any object by name through reflection, with a null sender and e or
        /// EventArgs.Empty.
        /// </summary>
        static void Call(object o, string sHandler, EventArgs e = null) { o.GetType().GetMethod(sHandler, Any).Invoke(o, new object[] { null, e ?? EventArgs.Empty }); }

        /// <summary>
        /// Invokes the nav bar item's Click method through reflection, as a user click would run
        /// it.
        /// </summary>
        static void Click(NavBarItem oItem) { typeof(NavBarItem).GetMethod("Click", Any).Invoke(oItem, null); }

        /// <summary>Opens the workspace of o and its Sent Items folder.</summary>
        frmSentItems Open(Tools o)
        {
            // The workspace is created and shown only on the first call, then messages are
            // processed so its startup finishes before the folder is opened.
            if (oMain == null) { oMain = new frmWorkspaceMainUI(ref o); oMain.Show(); Application.DoEvents(); }
            typeof(frmWorkspaceMainUI).GetMethod("ShowObject", Any).Invoke(oMain, new object[] { Enumerators.WorkSpaceObjects.SentItmes });
            Application.DoEvents();
            return F<frmSentItems>(oMain, "oFrmSentItmes");
        }

        static GridView Grid(frmSentItems f) { return F<GridView>(f, "gridView1"); }

        /// <summary>
        /// The grid's source is a DataView, so Count reflects any filter the pane applies, such as
        /// Search For.
        /// </summary>
        static DataView Rows(frmSentItems f) { return (DataView)F<GridControl>(f, "grdSentItems").DataSource; }

        /// <summary>Selects the one data row of sType.</summary>
        static void Select(frmSentItems f, string sType)
        {
            GridView gv = Grid(f);
            int h = 0;
            while (gv.GetDataRow(h)["OBJECT_TYPE"].ToString() != sType) h++;
            gv.ClearSelection();
            gv.SelectRow(h);
        }

        /// <summary>A new login, with part and BOM integrated, who sent an object of each of asTypes to x for action.</summary>
        static Tools Sender(out string sLogin, params string[] asTypes)
        {
            sLogin = Login();
            Tools o = new Tools(sLogin);
            o.IntegratePart = o.IntegrateBOM = 1;
            int iObj;
            // The object ids Route outputs are discarded; only the returned Tools, with both
            // integration flags set, is kept.
            foreach (string sType in asTypes) Route(sType, sLogin, "x", 2, 0, 1, out iObj);
            return o;
        }

        [Fact]
        public void OpensWithTheRowsTheLoginSentGroupedBySendDate()
        {
            string sLogin;
            Tools o = Sender(out sLogin, "DOC");
            int iObj;
            // The login sends a task, and x sends one to the login. Only what the login sent is
            // listed, so there are two rows with the document.
            Route("TSK", sLogin, "x", 1, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);

            frmSentItems f = Open(o);
            Assert.Empty(lstShown);
            Assert.Equal(2, Rows(f).Count);
            // The grid is grouped by SEND_ON and by nothing else.
            Assert.Equal("SEND_ON", Grid(f).GroupedColumns.Single().FieldName);
            // Every column the grid binds and the code reads.
            Assert.All(Grid(f).Columns.Select(c => c.FieldName).Concat("OBJECT_TYPE OBJECT_ID INT_REV_NO VERSION_NO RUN_ID STATUS WF_TEAM_ID TASK_FOR_NEXT_STAGE".Split()),
                s => Assert.True(Rows(f).Table.Columns.Contains(s), s));
        }

        [Fact]
        public void AnEmptyListShowsItsMessage()
        {
            string sLogin;
            // A sender with no routings: opening shows the empty-list message once, and the timer
            // answers it.
            Open(Sender(out sLogin));
            Assert.Equal(new[] { "There are no sent items." }, lstShown);
        }

        [Fact]
        public void SearchForNarrowsToOneObjectTypeAndBack()
        {
            string sLogin;
            Tools o = Sender(out sLogin, "DOC", "TSK");
            frmSentItems f = Open(o);

            // Setting SelectedItem applies the filter: "Task" narrows the view to TSK rows, and
            // "All" brings back both.
            F<ToolStripComboBox>(f, "tsmSearchFor").SelectedItem = "Task";
            Assert.Equal(new[] { "TSK" }, Rows(f).Cast<DataRowView>().Select(r => r["OBJECT_TYPE"]));
            F<ToolStripComboBox>(f, "tsmSearchFor").SelectedItem = "All";
            Assert.Equal(2, Rows(f).Count);
        }

        [Fact]
        public void DoubleClickOpensTheDetailsOfTheRowsObject()
        {
            string sLogin;
            string[] asTypes = { "DOC", "TSK", "MOM", "DCR", "DCN", "PRT", "BOM" };
            Tools o = Sender(out sLogin, asTypes);
            // The login gets a user row with TASK_DOUBLE_CLICK_OPERATION 1 before the pane opens.
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, TASK_DOUBLE_CLICK_OPERATION) VALUES (" + Q(sLogin) + ", 1)");
            frmSentItems f = Open(o);

            foreach (string sType in asTypes)
            {
                Select(f, sType);
                Call(f, "grdSentItems_DoubleClick");
            }
            // Each of the seven types opens its own details form, and the timer records them in
            // the order they were opened.
            Assert.Equal(new[] { "frmDocDetails", "frmTaskDetails", "frmActionItemDetails", "frmDCR", "frmDCN", "frmPartDetails", "frmBOMDetails" }, lstShown);
        }

        [Fact]
        public void DeleteAsksThenRemovesTheRowsFromMySentItemsOnly()
        {
            string sLogin, sTo = Login();
            Tools o = Sender(out sLogin);
            int iObj;
            Route("DOC", sLogin, sTo, 2, 0, 3, out iObj);
            Route("TSK", sLogin, sTo, 2, 0, 2, out iObj);
            frmSentItems f = Open(o);
            Select(f, "TSK");

            // Answering No leaves both rows; answering Yes removes the selected task only.
            eAnswer = DialogResult.No;
            Call(f, "tsmDelete_Click");
            Assert.Equal(2, Rows(f).Count);
            eAnswer = DialogResult.Yes;
            Call(f, "tsmDelete_Click");
            Assert.Equal(new[] { "DOC" }, Rows(f).Cast<DataRowView>().Select(r => r["OBJECT_TYPE"]));
            // The eighth table of WORKSPACE_ITEM_COUNT for the login reads 1 after the delete.
            Assert.Equal(1, Get(o, "*,WORKSPACE_ITEM_COUNT " + Q(sLogin)).Tables[7].Rows[0][0]);
            // The recipient keeps both items pending.
            Assert.Equal(2L, Get(o, "*,SELECT COUNT(*) FROM WF_RUN_ROUTING_HISTORY WHERE STATUS = 0 AND SENT_TO = " + Q(sTo)).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void ExpandCollapseRefreshAndClose()
        {
            string sLogin;
            Tools o = Sender(out sLogin, "TSK", "TSK");
            frmSentItems f = Open(o);
            GridView gv = Grid(f);

            // Both tasks fall into one SEND_ON group, so the expanded view has 3 rows (the group
            // row plus two) and the collapsed view has 1.
            Click(F<NavBarItem>(oMain, "nbiExpandallSent"));
            Assert.Equal(3, gv.RowCount);
            Call(f, "tsmCollapseAll_Click");
            Assert.Equal(1, gv.RowCount);
            Call(f, "tsmExpandAll_Click");
            Click(F<NavBarItem>(oMain, "nbiCollapseSent"));
            Assert.Equal(1, gv.RowCount);

            // Both rows have routing 1, sub 1: the run tells them apart.
            gv.FocusedRowHandle = 0;
            object oRun = gv.GetDataRow(0)["RUN_ID"];
            // After refresh, focus must come back to the row with the same run.
            Call(f, "tsbRefresh_Click");
            Assert.Equal(oRun, gv.GetDataRow(gv.FocusedRowHandle)["RUN_ID"]);

            // Closing returns to the workspace, which counts again.
            int iObj;
            // A third sent task is added before closing, so the workspace's recount shows 3 in the
            // Sent Items caption.
            Route("TSK", sLogin, "x", 2, 0, 1, out iObj);
            Call(f, "tsbClose_Click");
            Assert.True(f.IsDisposed);
            Assert.Equal("Sent Items (3)", F<NavBarItem>(oMain, "nbiRoutedItems").Caption);
            Assert.Equal(1, F<DevExpress.XtraTreeList.TreeList>(oMain, "xtlWrenchFolder").FocusedNode.GetValue("WS_FOLDER_ID"));
            Assert.Empty(lstShown);
        }

        [Fact]
        public void AReopenedPaneRunsEachLinkHandlerOnce()
        {
            string sLogin;
            Tools o = Sender(out sLogin, "TSK");
            // Closing and reopening must not subscribe the nav bar handlers twice: each item's
            // LinkClicked delegate has a single entry.
            Call(Open(o), "tsbClose_Click");
            Open(o);

            foreach (string sItem in new[] { "nbiTimesheetSentItems", "nbiRecallSendItems", "nbiExpandallSent", "nbiCollapseSent" })
                Assert.Single(((Delegate)typeof(NavBarItem).GetField("LinkClicked", Any).GetValue(F<NavBarItem>(oMain, sItem))).GetInvocationList());
        }

        [Fact]
        public void SaveViewStoresTheLayoutAsTheDefaultAndTheMenuAppliesIt()
        {
            string sLogin;
            Tools o = Sender(out sLogin, "TSK");
            Run("INSERT INTO USER_MSTR (LOGIN_NAME) VALUES (" + Q(sLogin) + ")");
            frmSentItems f = Open(o);
            // Hiding gcOrderNo is the layout change that the saved view, the Normal view and a
            // reopened pane are each checked against.
            F<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcOrderNo").Visible = false;

            // The save dialog's name field gets a name unique to this login, and the timer then
            // clicks its accept button.
            oFill = b => F<TextBox>(b, "txtName").Text = "Mine " + sLogin;
            Call(f, "tsmCustomViews_Click");
            oFill = null;
            // The saved view's file becomes the login's default for the Sent Items view type.
            Assert.Equal(Get(o, "*,SELECT FILE_ID FROM WS_VIEWS WHERE VIEW_NAME = " + Q("Mine " + sLogin)).Tables[0].Rows[0][0],
                Get(o, "*,SELECT FILE_ID FROM WS_USER_DEFAULT_VIEWS WHERE TYPE = " + SentItemsViewType + " AND LOGIN_NAME = " + Q(sLogin)).Tables[0].Rows[0][0]);
            // Normal shows the column again; picking the saved view from the View menu hides it
            // once more.
            Call(f, "tsmNormal_Click");
            Assert.True(F<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcOrderNo").Visible);
            // The private view is in the View menu and applies its layout.
            f.GetType().GetMethod("Get_View", Any).Invoke(f, new object[] { F<ToolStripDropDownButton>(f, "tsmView").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Mine " + sLogin), EventArgs.Empty });
            Assert.False(F<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcOrderNo").Visible);
            // Choose Columns opens the grid's Customization window, which is closed here by its
            // caption rather than by the timer.
            Call(f, "tsmChooseColumns_Click");
            Application.OpenForms.Cast<Form>().Single(c => c.Text == "Customization").Close();

            Call(f, "tsbClose_Click");
            // Reopened, the pane applies the default view: the column stays hidden and the label
            // names the view.
            f = Open(o);
            Assert.False(F<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcOrderNo").Visible);
            Assert.Equal("Workspace View: Mine " + sLogin, F<Label>(f, "lblSelectedView").Text);
            // The save dialog was the only window seen.
            Assert.Equal(new[] { "frmSaveView" }, lstShown);
        }

        [Fact]
        public void PreviewShowsTheRunOfTheSelectedRowAndIsKeptPerUser()
        {
            string sLogin;
            Tools o = Sender(out sLogin, "TSK");
            int iObj;
            Route("DOC", sLogin, "x", 2, 0, 3, out iObj);
            // The document's run has a second step, and the document a later run sent by someone else.
            Run("INSERT INTO WF_RUN_ROUTING_HISTORY (RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_BY, SENT_TO) SELECT RUN_ID, 2, 1, 'x', 'y' FROM WF_RUN WHERE OBJECT_TYPE = 'DOC' AND OBJECT_ID = " + iObj,
                "INSERT INTO WF_RUN (OBJECT_ID, OBJECT_TYPE) VALUES (" + iObj + ", 'DOC')",
                "INSERT INTO WF_RUN_ROUTING_HISTORY (RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_BY, SENT_TO) SELECT MAX(RUN_ID), 1, 1, 'x', 'z' FROM WF_RUN");
            frmSentItems f = Open(o);
            // The preview is a form hosted in the pWF panel; the lambda fetches the single one
            // each time it is called.
            Func<Workflow.frmWorkspacePreview> fPreview = () => F<Panel>(f, "pWF").Controls.OfType<Workflow.frmWorkspacePreview>().Single();

            Select(f, "DOC");
            // The DOC row's run has two steps, so the list has two items; the later run sent by
            // someone else is not shown.
            Assert.Equal(2, F<ListView>(fPreview(), "lvwRouting").Items.Count);
            Select(f, "TSK");
            Assert.Equal("TSK", fPreview().sObjType);
            // Preview On/Off collapses the split's second panel and then restores it; IS_WF_PANE
            // is then stored as 1 for the login.
            Call(f, "tsmPreviewOnOff_Click");
            Assert.True(F<SplitContainer>(f, "spltMain").Panel2Collapsed);
            Call(f, "tsmPreviewOnOff_Click");
            Assert.False(F<SplitContainer>(f, "spltMain").Panel2Collapsed);
            Assert.Equal(1, Get(o, "*,SELECT IS_WF_PANE FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = " + Q(sLogin)).Tables[0].Rows[0][0]);
            // Set to 280 so that the reopened pane can be checked for the same splitter distance
            // and panel state.
            F<SplitContainer>(f, "spltMain").SplitterDistance = 280;

            Call(f, "tsbClose_Click");
            f = Open(o);
            Assert.False(F<SplitContainer>(f, "spltMain").Panel2Collapsed);
            Assert.Equal(280, F<SplitContainer>(f, "spltMain").SplitterDistance);
        }

        [Fact]
        public void SentToListsTheRecipientsOfTheRoutingStep()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            int iObj;
            int iRun = Route("TSK", sLogin, "x", 2, 0, 2, out iObj);
            // A second recipient, "y", on the same step, routing 1 sub 2.
            Run("INSERT INTO WF_RUN_ROUTING_HISTORY (RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_BY, SENT_TO) VALUES (" + iRun + ", 1, 2, " + Q(sLogin) + ", 'y')");
            frmSentItems f = Open(o);
            Select(f, "TSK");

            // QueryPopUp fills the rich text box with the step's recipients joined by ", "; once
            // the history rows are deleted it reads "No resources".
            Call(f, "riPopupUsers_QueryPopUp", new System.ComponentModel.CancelEventArgs());
            Assert.Equal("x, y", F<RichTextBox>(f, "rchtxtSentTo").Text);
            Run("DELETE FROM WF_RUN_ROUTING_HISTORY WHERE RUN_ID = " + iRun);
            Call(f, "riPopupUsers_QueryPopUp", new System.ComponentModel.CancelEventArgs());
            Assert.Equal("No resources", F<RichTextBox>(f, "rchtxtSentTo").Text);
        }

        [Fact]
        public void AddToTimesheetBooksTasksAndDocumentsOnly()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            int iTask, iObj;
            Route("TSK", sLogin, "x", 2, 0, 2, out iTask);
            Route("MOM", sLogin, "x", 2, 0, 6, out iObj);
            frmSentItems f = Open(o);

            Select(f, "TSK");
            Call(f, "tsmAddTimeSheet_Click");
            // The timesheet details window is found among the open forms and accepted here.
            Application.OpenForms.OfType<Timesheet.frmWorkspaceDetails>().Single().AcceptButton.PerformClick();
            // Exactly one timesheet row exists for the login, holding the task's type and id.
            Assert.Equal("TSK " + iTask, Get(o, "*,SELECT OBJECT_TYPE, OBJECT_ID FROM TIMESHEET WHERE LOGIN_NAME = " + Q(sLogin)).Tables[0].Rows.Cast<DataRow>().Single().ItemArray.Aggregate("", (a, v) => (a + " " + v).Trim()));
            Select(f, "MOM");
            Click(F<NavBarItem>(oMain, "nbiTimesheetSentItems"));
            // A MOM row is refused with a message that names the type.
            Assert.Equal(new[] { "Time can be recorded only against tasks and documents, not against MOM." }, lstShown);
        }

        [Fact]
        public void RecallTakesBackTheChosenPendingRecipientsAndReloads()
        {
            string sLogin, sTo = Login();
            Tools o = Sender(out sLogin);
            int iObj;
            int iRun = Route("TSK", sLogin, sTo, 2, 0, 2, out iObj);
            // A second pending recipient, "y", on the task's run, sent one minute later.
            Run("INSERT INTO WF_RUN_ROUTING_HISTORY (RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_BY, SENT_TO, SENT_ON) VALUES (" + iRun + ", 1, 2, " + Q(sLogin) + ", 'y', now() + interval '1 minute')");
            // A document routing with fifth argument 1, which the recall later reports as already
            // completed.
            Route("DOC", sLogin, "x", 2, 1, 3, out iObj);
            frmSentItems f = Open(o);

            Select(f, "TSK");
            // The recall dialog's first recipient is checked; the count below shows that sTo was
            // taken back.
            oFill = b => F<CheckedListBox>(b, "clbItems").SetItemChecked(0, true);
            Call(f, "tsmRecall_Click");
            oFill = null;
            Assert.Equal(0L, Get(o, "*,SELECT COUNT(*) FROM WF_RUN_ROUTING_HISTORY WHERE SENT_TO = " + Q(sTo)).Tables[0].Rows[0][0]);
            // The pane reloads and still lists both sent items.
            Assert.Equal(2, Rows(f).Count);
            Select(f, "DOC");
            Click(F<NavBarItem>(oMain, "nbiRecallSendItems"));
            // The timer saw the recall dialog for the task, then the refusal for the completed
            // document.
            Assert.Equal(new[] { "frmSendObject", "This item is already completed." }, lstShown);
        }
    }
}

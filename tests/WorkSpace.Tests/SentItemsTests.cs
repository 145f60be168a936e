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
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly List<string> lstShown = new List<string>();
        readonly Timer oTimer = new Timer { Interval = 100 };
        DialogResult eAnswer = DialogResult.OK;
        frmWorkspaceMainUI oMain;

        /// <summary>Answers every modal window: a message box with eAnswer, keeping its text; a dialog is closed, keeping its type name.</summary>
        public SentItemsTests()
        {
            oTimer.Tick += (s, e) =>
            {
                Form oBox = Application.OpenForms.Cast<Form>().FirstOrDefault(b => b.Modal);
                if (oBox == null) return;
                FieldInfo oText = oBox.GetType().GetField("msgbox_text", Any);
                if (oText != null) { lstShown.Add((string)oText.GetValue(oBox)); oBox.DialogResult = eAnswer; return; }
                lstShown.Add(oBox.GetType().Name + (oBox is frmObjectDetails && F<ListView>(oBox, "lvwDetails").Items.Count == 0 ? " without record" : ""));
                oBox.Close();
            };
            oTimer.Start();
        }

        public void Dispose() { oTimer.Dispose(); oMain?.Dispose(); }

        static T F<T>(object o, string sName)
        {
            Type t = o.GetType();
            while (t.GetField(sName, Any) == null) t = t.BaseType;
            return (T)t.GetField(sName, Any).GetValue(o);
        }

        static void Call(object o, string sHandler) { o.GetType().GetMethod(sHandler, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

        static void Click(NavBarItem oItem) { typeof(NavBarItem).GetMethod("Click", Any).Invoke(oItem, null); }

        /// <summary>Opens the workspace of o and its Sent Items folder.</summary>
        frmSentItems Open(Tools o)
        {
            if (oMain == null) { oMain = new frmWorkspaceMainUI(ref o); oMain.Show(); Application.DoEvents(); }
            typeof(frmWorkspaceMainUI).GetMethod("ShowObject", Any).Invoke(oMain, new object[] { Enumerators.WorkSpaceObjects.SentItmes });
            Application.DoEvents();
            return F<frmSentItems>(oMain, "oFrmSentItmes");
        }

        static GridView Grid(frmSentItems f) { return F<GridView>(f, "gridView1"); }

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

        static Tools Sender(out string sLogin)
        {
            sLogin = Login();
            Tools o = new Tools(sLogin);
            o.IntegratePart = o.IntegrateBOM = 1;
            return o;
        }

        [Fact]
        public void OpensWithTheRowsTheLoginSentGroupedBySendDate()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            int iObj;
            Route("DOC", sLogin, "x", 2, 0, 3, out iObj);
            Route("TSK", sLogin, "x", 1, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);

            frmSentItems f = Open(o);
            Assert.Empty(lstShown);
            Assert.Equal(2, Rows(f).Count);
            Assert.Equal("SEND_ON", Grid(f).GroupedColumns.Single().FieldName);
            // Every column the grid binds and the code reads.
            Assert.Empty(Grid(f).Columns.Select(c => c.FieldName)
                .Concat("OBJECT_TYPE OBJECT_ID INT_REV_NO VERSION_NO RUN_ID STATUS WF_TEAM_ID TASK_FOR_NEXT_STAGE".Split())
                .Where(s => !Rows(f).Table.Columns.Contains(s)));
        }

        [Fact]
        public void AnEmptyListShowsItsMessage()
        {
            string sLogin;
            Open(Sender(out sLogin));
            Assert.Equal(new[] { "There are no sent items." }, lstShown);
        }

        [Fact]
        public void SearchForNarrowsToOneObjectTypeAndBack()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            int iObj;
            Route("DOC", sLogin, "x", 2, 0, 3, out iObj);
            Route("TSK", sLogin, "x", 2, 0, 2, out iObj);
            frmSentItems f = Open(o);

            F<ToolStripComboBox>(f, "tsmSearchFor").SelectedItem = "Task";
            Assert.Equal(new[] { "TSK" }, Rows(f).Cast<DataRowView>().Select(r => r["OBJECT_TYPE"]));
            F<ToolStripComboBox>(f, "tsmSearchFor").SelectedItem = "All";
            Assert.Equal(2, Rows(f).Count);
        }

        [Fact]
        public void DoubleClickOpensTheDetailsOfTheRowsObject()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, TASK_DOUBLE_CLICK_OPERATION) VALUES (" + Q(sLogin) + ", 1)");
            int iObj;
            string[] asTypes = { "DOC", "TSK", "MOM", "DCR", "DCN", "PRT", "BOM" };
            foreach (string sType in asTypes) Route(sType, sLogin, "x", 2, 0, 1, out iObj);
            frmSentItems f = Open(o);

            foreach (string sType in asTypes)
            {
                Select(f, sType);
                Call(f, "grdSentItems_DoubleClick");
            }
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

            eAnswer = DialogResult.No;
            Call(f, "tsmDelete_Click");
            Assert.Equal(2, Rows(f).Count);
            eAnswer = DialogResult.Yes;
            Call(f, "tsmDelete_Click");
            Assert.Equal(new[] { "DOC" }, Rows(f).Cast<DataRowView>().Select(r => r["OBJECT_TYPE"]));
            Assert.Equal(1, Get(o, "*,WORKSPACE_ITEM_COUNT " + Q(sLogin)).Tables[7].Rows[0][0]);
            // The recipient keeps both items pending.
            Assert.Equal(2L, Get(o, "*,SELECT COUNT(*) FROM WF_RUN_ROUTING_HISTORY WHERE STATUS = 0 AND SENT_TO = " + Q(sTo)).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void ExpandCollapseRefreshAndClose()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            int iObj;
            Route("TSK", sLogin, "x", 2, 0, 2, out iObj);
            Route("TSK", sLogin, "x", 2, 0, 2, out iObj);
            frmSentItems f = Open(o);
            GridView gv = Grid(f);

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
            Call(f, "tsbRefresh_Click");
            Assert.Equal(oRun, gv.GetDataRow(gv.FocusedRowHandle)["RUN_ID"]);

            Call(f, "tsbClose_Click");
            Assert.True(f.IsDisposed);
            Assert.Empty(lstShown);
        }

        [Fact]
        public void AReopenedPaneRunsEachLinkHandlerOnce()
        {
            string sLogin;
            Tools o = Sender(out sLogin);
            int iObj;
            Route("TSK", sLogin, "x", 2, 0, 2, out iObj);
            Call(Open(o), "tsbClose_Click");
            Open(o);

            foreach (string sItem in new[] { "nbiTimesheetSentItems", "nbiRecallSendItems", "nbiExpandallSent", "nbiCollapseSent" })
                Assert.Single(((Delegate)typeof(NavBarItem).GetField("LinkClicked", Any).GetValue(F<NavBarItem>(oMain, sItem))).GetInvocationList());
        }
    }
}

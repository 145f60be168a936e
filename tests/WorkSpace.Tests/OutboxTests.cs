/*
 * Drives the Outbox form by calling its private handlers through reflection. The database is
 * seeded per test with a sender, a known recipient and a document, plus a third login that has no
 * user row. Tests insert WS_OUTBOX rows directly, open the form over a nav bar holding the two
 * route items, select grid rows, run handlers such as refresh, route, show workflow, send a copy
 * and clear, then check the grid, the modal windows reported and the routing tables. Routing runs
 * on a background thread owned by Tools, so each routing step is joined before the database is
 * read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;
using static WorkSpace.Tests.Db;

namespace WorkSpace.Tests
{
    /// <summary>The Outbox pane through its own handlers, and the background routing it rests on.</summary>
    [Collection("UI")]
    public class OutboxTests
    {
        // A sender and a known recipient (users), an unknown recipient (no user) and a document.
        readonly string L = Login(), K = Login(), U = Login();
        /// <summary>
        /// Id of the document row the constructor inserts; outbox rows that use it carry object
        /// type DOC.
        /// </summary>
        readonly int iDoc;

        /// <summary>
        /// xUnit builds a new instance for each test, so this seeding repeats per test. Only L and
        /// K get USER_MSTR rows, which keeps U an unknown recipient until a test inserts it. K's
        /// user name embeds K, with any quote doubled, so the name shown can be matched to this
        /// login.
        /// </summary>
        public OutboxTests()
        {
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME) VALUES (" + Q(L) + ", N'Sender'), (" + Q(K) + ", N'Known " + K.Replace("'", "''") + "')");
            iDoc = Id("INSERT INTO DOC_INFO (DOC_NO, DOC_DESCRIPTION, CREATED_BY) VALUES ('D-1', 'Pump', N'x') RETURNING IDOC_ID");
        }

        /// <summary>
        /// Invokes a form handler by name through reflection, with a null sender and e, or
        /// EventArgs.Empty when e is omitted.
        /// </summary>
        static void Call(frmOutbox f, string sHandler, EventArgs e = null)
        {
            typeof(frmOutbox).GetMethod(sHandler, Any).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Inserts one outbox row for sLogin and returns its SEQUENCE. The comment is always
        /// 'Please check', and sMessage, empty by default, is the text the grid shows in its
        /// MESSAGE column. In the asserted rows operation 2 displays as Sending and 4 as Forward.
        /// </summary>
        static int Outbox(string sLogin, int iObj, string sType, string sNo, string sTo, int iOp, string sMessage = "")
        {
            return Id("INSERT INTO WS_OUTBOX (LOGIN_NAME, OBJECT_ID, OBJECT_TYPE, OBJ_NO, SENT_TO, OPERATION_TYPE, OUTBOX_COMMENTS, MESSAGE) VALUES ("
                + Q(sLogin) + ", " + iObj + ", '" + sType + "', " + Q(sNo) + ", " + Q(sTo) + ", " + iOp + ", 'Please check', " + Q(sMessage) + ") RETURNING SEQUENCE");
        }

        /// <summary>
        /// Builds the form over a nav bar holding items named nbiRouteAll and nbiRouteSelected,
        /// calls AddMenuItem, then shows it and asserts that showing raised no modal window.
        /// </summary>
        static frmOutbox Open(Tools o)
        {
            NavBarControl nbc = new NavBarControl();
            nbc.Items.Add(new NavBarItem { Name = "nbiRouteAll" });
            nbc.Items.Add(new NavBarItem { Name = "nbiRouteSelected" });
            frmOutbox f = new frmOutbox(ref o, ref nbc);
            f.AddMenuItem();
            Assert.Empty(Modal(f.Show));
            return f;
        }

        static GridView Grid(frmOutbox f) { return F<GridView>(f, "gvOutbox"); }

        static void Select(frmOutbox f, params int[] aiRows)
        {
            Grid(f).ClearSelection();
            foreach (int i in aiRows) Grid(f).SelectRow(i);
        }

        /// <summary>
        /// Flattens each grid row to "type number action message". For example, a DOC row with
        /// operation 2 and no message gives "Document D-1 Sending " with a trailing space. The
        /// display texts come from the form's own query, not from the codes inserted.
        /// </summary>
        static IEnumerable<string> Rows(frmOutbox f)
        {
            GridView gv = Grid(f);
            return Enumerable.Range(0, gv.RowCount).Select(i => gv.GetDataRow(i)).Select(r => r["OBJ_TYPE"] + " " + r["OBJ_NO"] + " " + r["ACTION_PERFORMED"] + " " + r["MESSAGE"]);
        }

        /// <summary>
        /// Waits for the background routing thread to finish, then processes pending window
        /// messages before the test reads state.
        /// </summary>
        static void Routed(Tools o)
        {
            o.oBackgroundRouting.Join();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads the first column of the single result row through a fresh Tools. It returns an
        /// empty string when there is no row, and SingleOrDefault throws when there is more than
        /// one.
        /// </summary>
        static string Scalar(string sSql)
        {
            return Convert.ToString(Get(new Tools(""), "*," + sSql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).SingleOrDefault());
        }

        [Fact]
        public void ListsTheLoginsOutboxAndRefreshReloadsItKeepingTheSelection()
        {
            int iTask = Id("INSERT INTO WBS_TASK (TASK_NAME) VALUES ('T-1') RETURNING TASK_ID");
            Outbox(L, iDoc, "DOC", "D-1", K, 2);
            Outbox(L, iTask, "TSK", "T-1", U, 4, "Unknown recipient: " + U);
            // A row of the other login, K, which must not show in L's outbox.
            Outbox(K, iDoc, "DOC", "D-1", L, 2);
            using (frmOutbox f = Open(new Tools(L)))
            {
                // Only L's two rows are listed; K's row is left out.
                Assert.Equal(new[] { "Document D-1 Sending ", "Task T-1 Forward Unknown recipient: " + U }, Rows(f));
                Select(f, 1);
                // A third row is added while row 1 stays selected, so the refresh below must
                // reload and keep that selection.
                int iNew = Outbox(L, iDoc, "DOC", "D-1", U, 1);
                Call(f, "tsbRefresh_Click");
                Assert.Equal(3, Grid(f).RowCount);
                Assert.Equal(new[] { 1 }, Grid(f).GetSelectedRows());
                // Shown again by the workspace, it reads the outbox again.
                f.Hide();
                // The row is deleted while the form is hidden; the count falling back to 2 shows
                // that showing the form reloads it.
                Run("DELETE FROM WS_OUTBOX WHERE SEQUENCE = " + iNew);
                f.Show();
                Assert.Equal(2, Grid(f).RowCount);
            }
        }

        [Fact]
        public void SendAllAndResendRouteTheRowsAndKeepTheFailedOneWithItsMessage()
        {
            // One row goes to a known recipient and one to U, who has no user row, so routing that
            // second row fails.
            Outbox(L, iDoc, "DOC", "D-1", K, 2);
            Outbox(L, iDoc, "DOC", "D-1", U, 1);
            Tools o = new Tools(L);
            using (frmOutbox f = Open(o))
            {
                // The menu's Route handler starts background routing on o, which Routed then
                // joins.
                Call(f, "tsmRoute_Click");
                Routed(o);
                // The known recipient has the document pending for action in Documents, the
                // sender's Sent Items list it, the outbox keeps the unknown recipient's row.
                Assert.Equal(iDoc.ToString(), frmWorkspacePane.GetPendingItems(new Tools(K), "DOC").Rows.Cast<DataRow>().Single()["OBJECT_ID"].ToString());
                Assert.Equal("3", Scalar("SELECT F.WS_FOLDER_ID FROM WS_ROUTED_FOLDER F JOIN WF_RUN_ROUTING_HISTORY H USING (RUN_ID, ROUTING_ID, ROUTING_SUB_ID) WHERE H.SENT_TO = " + Q(K)));
                DataSet oDsSent = null;
                string sErr = "";
                // GetSentItems fills oDsSent by ref; its first table lists the sender's sent
                // objects with their action state.
                new Nucleus_GateWay.cWorkFlow(ref o).GetSentItems(L, 0, "", ref oDsSent, ref sErr);
                Assert.Equal("D-1 Pending", string.Join(",", oDsSent.Tables[0].Rows.Cast<DataRow>().Select(r => r["OBJECT_NO"] + " " + r["ACTION_PERFORMED"])));
                Call(f, "tsbRefresh_Click");
                Assert.Equal(new[] { "Document D-1 Sending Unknown recipient: " + U }, Rows(f));

                // Once the recipient exists, Send All of the nav bar sends the failed row again.
                Run("INSERT INTO USER_MSTR (LOGIN_NAME) VALUES (" + Q(U) + ")");
                // The item's Click method is invoked through reflection, as a click on the nav bar
                // would run it.
                typeof(NavBarItem).GetMethod("Click", Any).Invoke(F<NavBarItem>(f, "monbiResend"), null);
                Routed(o);
                // With U now a user, the resent row reaches U with its own operation type 1.
                Assert.Equal("1", Scalar("SELECT OPERATION_TYPE FROM WF_RUN_ROUTING_HISTORY WHERE SENT_TO = " + Q(U)));
                Call(f, "tsbRefresh_Click");
                // After refresh the grid is empty: the resent row has left the outbox.
                Assert.Equal(0, Grid(f).RowCount);
            }
        }

        [Fact]
        public void ShowWorkflowShowsTheRoutingAndTheFailureOfOneRowOnly()
        {
            // K routes a DOC to L, and the outbox row below points at the same object, so Show
            // Workflow has one routing step to list.
            Route("DOC", K, L, 2, 0, 3, out int iObj);
            Outbox(L, iObj, "DOC", "D", U, 2, "Unknown recipient: " + U);
            Outbox(L, Id("INSERT INTO PART_MSTR (PART_NO) VALUES ('P-1') RETURNING PART_ID"), "PRT", "P-1", U, 2, "Unknown recipient: " + U);
            using (frmOutbox f = Open(new Tools(L)))
            {
                string sShown = null;
                Select(f, 0);
                // Modal runs the handler and passes each modal window to the callback. The
                // preview's routing list is read as "from>to" per item and joined with the single
                // label, which holds the selected row's failure message.
                Assert.Equal(new[] { "frmWorkspacePreview: Workflow" }, Modal(() => Call(f, "tsmShowWF_Click"), b =>
                {
                    sShown = string.Join("|", F<ListView>(b, "lvwRouting").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ">" + i.SubItems[2].Text))
                        + "|" + b.Controls.OfType<Label>().Single().Text;
                    b.Close();
                }));
                Assert.Equal("Known " + K + ">Sender|Unknown recipient: " + U, sShown);
                // For a part (code 3) the outbox shows the part's details instead.
                Select(f, 1);
                Assert.Equal(new[] { "frmPartDetails: Part Details" }, Modal(() => Call(f, "tsmShowWF_Click")));

                // With two rows selected, the nav bar command answers with a message instead of
                // opening a preview.
                Select(f, 0, 1);
                Assert.Equal(new[] { "MessageBoxForm: Only one record can be selected." }, Modal(() => typeof(NavBarItem).GetMethod("Click", Any).Invoke(F<NavBarItem>(f, "monbiShowWorkflow"), null)));
            }
        }

        [Fact]
        public void DoubleClickOpensTheDetailsOfDocumentTaskPartAndBom()
        {
            int iTask = Id("INSERT INTO WBS_TASK (TASK_NAME, WBS_NAME) VALUES ('T-1', 'W') RETURNING TASK_ID");
            int iPart = Id("INSERT INTO PART_MSTR (PART_NO) VALUES ('P-1') RETURNING PART_ID");
            int iBom = Id("INSERT INTO BOM_HDR (BOM_NO, BOM_CATEGORY_ID) VALUES ('B-1', 2) RETURNING BOM_ID");
            Outbox(L, iDoc, "DOC", "D-1", K, 2);
            Outbox(L, iTask, "TSK", "T-1", K, 2);
            Outbox(L, iPart, "PRT", "P-1", K, 2);
            Outbox(L, iBom, "BOM", "B-1", K, 2);
            using (frmOutbox f = Open(new Tools(L)))
            {
                List<string> lstShown = new List<string>();
                // Each of the four rows is opened in turn. The number is read from the details
                // list's first item for the document and from its second item for the others.
                for (int i = 0; i < 4; i++)
                {
                    Select(f, i);
                    Modal(() => Call(f, "gvOutbox_DoubleClick"), b =>
                    {
                        lstShown.Add(b.Text + " " + F<ListView>(b, "lvwDetails").Items[i == 0 ? 0 : 1].SubItems[1].Text);
                        b.Close();
                    });
                }
                Assert.Equal(new[] { "Document Details D-1", "Task Details T-1", "Part Details P-1", "Product BOM Properties B-1" }, lstShown);
            }
        }

        [Fact]
        public void DoubleClickOnADeletedObjectShowsTheMessageOfItsCaller()
        {
            // Object id -1 matches no row, so each double click reports, in the wording of its own
            // type, that the object no longer exists.
            Outbox(L, -1, "DOC", "D-0", K, 2);
            Outbox(L, -1, "TSK", "T-0", K, 2);
            Outbox(L, -1, "PRT", "P-0", K, 2);
            using (frmOutbox f = Open(new Tools(L)))
            {
                List<string> lstShown = new List<string>();
                for (int i = 0; i < 3; i++)
                {
                    Select(f, i);
                    lstShown.AddRange(Modal(() => Call(f, "gvOutbox_DoubleClick")));
                }
                Assert.Equal(new[] { "MessageBoxForm: The document no longer exists.", "MessageBoxForm: The task no longer exists.", "MessageBoxForm: The part no longer exists." }, lstShown);
            }
        }

        [Fact]
        public void SendACopyOfAForwardReachesThePickedRecipientsForInformation()
        {
            // Operation 4 marks a forward, the only kind of row for which Send a Copy is enabled.
            Outbox(L, iDoc, "DOC", "D-1", K, 4);
            Tools o = new Tools(L);
            using (frmOutbox f = Open(o))
            {
                Select(f, 0);
                // The dialog is filled in: K is checked by display name, Information is chosen,
                // then OK is clicked.
                Assert.Equal(new[] { "frmSendObject: Send a Copy" }, Modal(() => Call(f, "tsmSendACopy_Click"), b =>
                {
                    CheckedListBox clb = F<CheckedListBox>(b, "clbItems");
                    clb.SetItemChecked(clb.Items.IndexOf("Known " + K), true);
                    F<RadioButton>(b, "rbInformation").Checked = true;
                    F<Button>(b, "btnOK").PerformClick();
                }));
                Routed(o);
                // K ends up with two routing history rows from L, of operation types 1 and 2, one
                // of them the copy picked for information.
                Assert.Equal("1,2", string.Join(",", Get(o, "*,SELECT OPERATION_TYPE FROM WF_RUN_ROUTING_HISTORY WHERE SENT_BY = " + Q(L) + " AND SENT_TO = " + Q(K) + " ORDER BY 1")
                    .Tables[0].Rows.Cast<DataRow>().Select(r => r[0])));
            }
        }

        [Fact]
        public void ClearRemovesTheSelectedRows()
        {
            Outbox(L, iDoc, "DOC", "D-1", K, 2);
            Outbox(L, iDoc, "DOC", "D-2", K, 2);
            Outbox(L, iDoc, "DOC", "D-3", U, 2);
            using (frmOutbox f = Open(new Tools(L)))
            {
                // Rows 0 and 2 are selected, so only D-2 remains, both in the grid and in the
                // table.
                Select(f, 0, 2);
                Call(f, "tsmClear_Click");
                Assert.Equal(new[] { "Document D-2 Sending " }, Rows(f));
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM WS_OUTBOX WHERE LOGIN_NAME = " + Q(L)));
            }
        }

        [Fact]
        public void TheMenuEnablesItsCommandsOnlyForASelectedRowAndSendACopyOnlyForAForward()
        {
            Outbox(L, iDoc, "DOC", "D-1", K, 2);
            Outbox(L, iDoc, "DOC", "D-1", K, 4);
            using (frmOutbox f = Open(new Tools(L)))
            {
                // Renders the four menu items as 1 or 0, followed by the nav bar item's Enabled
                // value as True or False.
                Func<string> Enabled = () => string.Join(" ", new[] { "tsmRoute", "tsmShowWF", "tsmSendACopy", "tsmClear" }.Select(s => F<ToolStripMenuItem>(f, s).Enabled ? 1 : 0))
                    + " " + F<NavBarItem>(f, "monbiShowWorkflow").Enabled;
                // Three cases. With no selection everything is off. Row 0, operation 2, enables
                // all but Send a Copy, and the nav item too. Row 1, a forward, enables Send a Copy
                // but neither Show Workflow entry.
                foreach (string s in new[] { "0 0 0 0 False", "1 1 0 1 True", "1 0 1 1 False" })
                {
                    Select(f, s == "0 0 0 0 False" ? new int[0] : new[] { s == "1 1 0 1 True" ? 0 : 1 });
                    // The menu's Opening handler is run after each selection change, before the
                    // states are read.
                    Call(f, "cmRouteMenu_Opening", new CancelEventArgs());
                    Assert.Equal(s, Enabled());
                }
            }
        }

        [Fact]
        public void RouteOutbox_SendsKnownRecipientsOnTheirRun_KeepsUnknownWithMessage_SkipsFailedUnlessRouteAll()
        {
            // This forward row carries the run and routing step 1/1 of K's routing to L, so
            // routing it continues that run.
            int iRun = Route("DOC", K, L, 2, 0, 3, out int iObj);
            Run("INSERT INTO WS_OUTBOX (LOGIN_NAME, OBJECT_ID, OBJECT_TYPE, RUN_ID, ROUTING_ID, ROUTING_SUB_ID, SENT_TO, OPERATION_TYPE) VALUES ("
                + Q(L) + ", " + iObj + ", 'DOC', " + iRun + ", 1, 1, " + Q(K) + ", 4)");
            // A row that already has a failure message; a plain routing pass skips it, and only a
            // pass with bRouteAll retries it.
            int iFailed = Outbox(L, iDoc, "DOC", "D-1", K, 1, "Earlier failure");
            // This row has no message yet; routing it fails because U is unknown.
            int iUnknown = Outbox(L, iDoc, "DOC", "D-1", U, 2);
            Tools o = new Tools(L);
            System.Threading.ManualResetEventSlim oRefreshed = new System.Threading.ManualResetEventSlim();
            // Set when routing raises RefreshAll; the wait below allows it 5 seconds.
            o.evntRefreshWS += (e, a, i, fo, n) => { if (e == Tools.RefreshWS.RefreshAll) oRefreshed.Set(); };

            // Starts routing on the background thread, which Routed then joins.
            o.CallBackgroundRouting_Event();
            Routed(o);
            // The forward continues the run it was sent on, for action, and completes the step I had.
            Assert.Equal("1 " + L + " 1|2 " + K + " 0", string.Join("|", Get(o, "*,SELECT ROUTING_ID, SENT_TO, STATUS FROM WF_RUN_ROUTING_HISTORY WHERE RUN_ID = " + iRun + " ORDER BY 1")
                .Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2])));
            // The new step is for action, operation type 2, although the outbox row was a forward.
            Assert.Equal("2", Scalar("SELECT OPERATION_TYPE FROM WF_RUN_ROUTING_HISTORY WHERE RUN_ID = " + iRun + " AND ROUTING_ID = 2"));
            // A status is printed only when it is not 0, and none is printed. The earlier failure
            // keeps its own text, and the unknown recipient's row gains a message naming U.
            Assert.Equal(iFailed + " Earlier failure|" + iUnknown + " Unknown recipient: " + U, string.Join("|", Get(o, "*,SELECT SEQUENCE, MESSAGE, STATUS FROM WS_OUTBOX WHERE LOGIN_NAME = " + Q(L) + " ORDER BY 1")
                .Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + (r[2].ToString() == "0" ? "" : " status " + r[2]))));
            Assert.True(oRefreshed.Wait(5000));

            // bRouteAll makes the next pass retry failed rows too, and it is reset once that pass
            // ends.
            o.bRouteAll = true;
            o.CallBackgroundRouting_Event();
            Routed(o);
            Assert.False(o.bRouteAll);
            Assert.Equal(iUnknown.ToString(), Scalar("SELECT SEQUENCE FROM WS_OUTBOX WHERE LOGIN_NAME = " + Q(L)));
            // The retried row reaches K on a run of the document, with its own operation type 1.
            Assert.Equal("1", Scalar("SELECT H.OPERATION_TYPE FROM WF_RUN R JOIN WF_RUN_ROUTING_HISTORY H USING (RUN_ID) WHERE R.OBJECT_ID = " + iDoc + " AND R.OBJECT_TYPE = 'DOC' AND H.SENT_TO = " + Q(K)));
        }
    }
}

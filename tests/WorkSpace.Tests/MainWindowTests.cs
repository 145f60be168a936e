/*
 * Drives the workspace main window end to end against the test database. Each test seeds rows
 * under a fresh login through Db, opens frmWorkspaceMainUI, and reads its labels, panels, folder
 * tree and panes by reflection through F and Call. Folders are looked up by WS_FOLDER_ID in the
 * table behind xtlWrenchFolder, so a null row means the folder was left out of the tree. Smart
 * folders reach the tree through the web API at the Tools' WebApiAddress, and one test points that
 * address elsewhere to see a failed and an empty answer. All tests sit in the UI collection, so
 * xUnit runs them one at a time rather than in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using Shared;
using Xunit;
using static WorkSpace.Tests.Db;

namespace WorkSpace.Tests
{
    /// <summary>The load of the workspace main window under Xvfb, and the rules it rests on.</summary>
    [Collection("UI")]
    public class MainWindowTests
    {
        static string Text(frmWorkspaceMainUI f, string sLabel) { return F<Label>(f, sLabel).Text; }

        /// <summary>
        /// Reads the whole table behind the tree's DataView; hidden folders are missing from this
        /// table (Folder gives null for them), so hiding removes rows rather than filtering the
        /// view.
        /// </summary>
        static DataTable Tree(frmWorkspaceMainUI f) { return ((DataView)F<TreeList>(f, "xtlWrenchFolder").DataSource).Table; }

        /// <summary>
        /// SingleOrDefault gives null when no row has the id and throws if two rows share it, so
        /// every assert on a folder also checks that its id is unique in the tree.
        /// </summary>
        static DataRow Folder(frmWorkspaceMainUI f, object oId) { return Tree(f).Select("WS_FOLDER_ID = " + oId).SingleOrDefault(); }

        /// <summary>Opens the window for o as the program does; a message box it shows fails the test.</summary>
        static frmWorkspaceMainUI Load(Tools o, int iObjId = -1, int iWSObjectType = -1)
        {
            frmWorkspaceMainUI f = new frmWorkspaceMainUI(iObjId, iWSObjectType, ref o);
            // Show and one DoEvents run the form's load. Modal's timer ticks only while a message
            // loop runs, and a modal dialog runs one, so a box raised during load is recorded and
            // closed instead of blocking the test.
            Assert.Empty(Modal(() => { f.Show(); Application.DoEvents(); }));
            return f;
        }

        /// <summary>Calls the form's own handler or method sName.</summary>
        static object Call(object f, string sName, params object[] aoArgs)
        {
            // Any lets private handlers be found by name; handlers take (sender, e), so callers
            // pass null or the control and an args object, and an exception thrown inside arrives
            // wrapped in a TargetInvocationException.
            return f.GetType().GetMethod(sName, Any).Invoke(f, aoArgs);
        }

        static object Focused(frmWorkspaceMainUI f) { return F<TreeList>(f, "xtlWrenchFolder").FocusedNode.GetValue("WS_FOLDER_ID"); }

        static int SmartFolder(string sName, int iParent)
        {
            return Id("INSERT INTO PERSONAL_FOLDER (PARENT_FOLDER_ID, FOLDER_NAME, IS_PUBLISHED) VALUES (" + iParent + ", " + Q(sName) + ", 1) RETURNING FOLDER_ID");
        }

        [Fact]
        public void LoadsCountsPanelsFoldersAndTheStartupFolder()
        {
            string sLogin = Login();
            int iObj;
            // STARTUP_WS_OBJECT 2 makes Tasks (folder 2) the startup folder, folder 3 is hidden
            // for the login, the DOC_INFO row created by the login is the one behind My Documents
            // (1), and the two WS_OUTBOX rows give Outbox (2).
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, STARTUP_WS_OBJECT) VALUES (" + Q(sLogin) + ", 2)",
                "INSERT INTO WS_HIDDEN_DETAILS (WS_FOLDER_ID, LOGIN_NAME) VALUES (3, " + Q(sLogin) + ")",
                "INSERT INTO DOC_INFO (DOC_NO, CREATED_BY) VALUES ('D', " + Q(sLogin) + ")",
                "INSERT INTO WS_OUTBOX (LOGIN_NAME, OBJECT_ID, OBJECT_TYPE, SENT_TO) VALUES (" + Q(sLogin) + ", 1, 'DOC', 'x'), (" + Q(sLogin) + ", 2, 'DOC', 'x')");
            // Route(type, from, to, operation, status, folder): the two routings with operation 2
            // and status 0 count as action and the one with operation 1 as information; the status
            // 1 routing counts in neither, which gives 2 and 1 below.
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 1, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 2, 1, 2, out iObj);
            // A MOM routed by the login to someone else is the one item behind Sent Items (1).
            Route("MOM", sLogin, "x", 2, 0, 6, out iObj);
            int iSmart = SmartFolder("Smart " + sLogin, 16), iChild = SmartFolder("Child " + sLogin, iSmart);
            Tools o = new Tools(sLogin);
            // Both flags at 1 keep Parts and BOM in the window; the next test sets them to 0.
            o.IntegratePart = o.IntegrateBOM = 1;

            using (frmWorkspaceMainUI f = Load(o))
            {
                Assert.Equal("Tasks pending with me for Action (2)", Text(f, "lblNewTaskCaption"));
                Assert.Equal("Tasks for Information (1)", Text(f, "lblTaskCaption"));
                Assert.Equal("Documents pending with me for Action (0)", Text(f, "lblNewDocCaption"));
                Assert.Equal("List of documents added by me (1)", Text(f, "lblNewMyDocCaption"));
                Assert.Equal("Outbox (2)", F<NavBarItem>(f, "nbiRoutingItems").Caption);
                Assert.Equal("Sent Items (1)", F<NavBarItem>(f, "nbiRoutedItems").Caption);
                // Documents (slot 2) is hidden: every later panel moves up one slot.
                Assert.False(F<Panel>(f, "pnlDocument").Visible);
                // Slots run 69 pixels apart, four to a column: column one at x 50 holds y 35, 104,
                // 173 and 242, and column two at x 444 starts again at 35. My Documents moves up
                // to slot 2 at (50, 104), and Submittals to slot 7 at (444, 173).
                Assert.Equal(new Point(50, 104), F<Panel>(f, "pnlMyDocs").Location);
                Assert.Equal(new Point(444, 173), F<Panel>(f, "pnlSubmittal").Location);

                Assert.Null(Folder(f, 3));
                Assert.Equal("Workspace [1 Hidden Folder]", Folder(f, 1)["NEW_FOLDER_NAME"]);
                // NEW_FOLDER_NAME carries (action, information), here 2 and 1 from the routings
                // above.
                Assert.Equal("Tasks (2,1)", Folder(f, 2)["NEW_FOLDER_NAME"]);
                // The smart folders came from the web API after a relogin for the empty token.
                Assert.NotEqual(string.Empty, o.sToken);
                // iSmart is stored under PERSONAL_FOLDER 16 but hung under tree folder 12 as a
                // DOC_PF node, while its child keeps iSmart as its tree parent.
                Assert.Equal("12 DOC_PF", Folder(f, iSmart)["WS_PARENT_FOLDER_ID"] + " " + Folder(f, iSmart)["WS_OBJECT_TYPE"]);
                Assert.Equal(iSmart, Folder(f, iChild)["WS_PARENT_FOLDER_ID"]);

                // The startup folder (Tasks) is selected and its pane lists the pending tasks.
                Assert.Equal(2, F<TreeList>(f, "xtlWrenchFolder").FocusedNode.GetValue("WS_FOLDER_ID"));
                Assert.Equal("Workspace - Task", f.Text);
                // Three of the four routed tasks are listed, matching the 2 action plus 1
                // information counted above.
                Assert.Equal(3, F<GridView>(F<object>(f, "oFrmTaskWorkspace"), "gvItems").RowCount);

                // A submittal refresh counts the active submittals of the login again.
                foreach (string s in new[] { "1, 0", "1, 1", "0, 0" })
                    Run("INSERT INTO SUBMITTAL_RECIPIENTS VALUES (" + Id("INSERT INTO SUBMITTAL_MST (SUBMITTAL_NO, SUBMITTAL_STATUS, CREATED_BY) VALUES ('S', " + s[0] + ", N'x') RETURNING SUBMITTAL_ID")
                        + ", " + Q(sLogin) + ", " + s[3] + ")");
                // Each s reads "status, flag": s[0] is SUBMITTAL_STATUS and s[3] the last value of
                // the recipient row, so "1, 0" gives status 1 and 0. The status 0 submittal counts
                // in neither caption, and the two status 1 ones give one action and one
                // information.
                o.RefreshWorkspace_Event(Tools.RefreshWS.Submittals);
                Assert.Equal("Submittals pending with me for Action (1)", Text(f, "lblNewSubmittalCaption"));
                Assert.Equal("Submittals for Information (1)", Text(f, "lblSubmittalCaption"));
            }
        }

        [Fact]
        public void HidesPartsAndBomWithoutIntegrationAndClosesUpThePanels()
        {
            string sLogin = Login();
            // Change Requests, hidden too, has a slot that the panel query leaves out: it moves nothing.
            Run("INSERT INTO WS_MAIN_PANEL_INFO VALUES (0, 'Change Requests', 'pnlCR', 0, 0) ON CONFLICT DO NOTHING",
                "INSERT INTO WS_HIDDEN_DETAILS (WS_FOLDER_ID, LOGIN_NAME) VALUES (3, " + Q(sLogin) + "), (4, " + Q(sLogin) + ")");
            Tools o = new Tools(sLogin);
            // With both flags 0 the test expects Parts and BOM gone from the dashboard images, the
            // nav bar, the panels and the tree.
            o.IntegratePart = o.IntegrateBOM = 0;

            using (frmWorkspaceMainUI f = Load(o))
            {
                // The login has no USER_MSTR row, and the window opens on Assigned Works.
                Assert.Equal("Workspace - Assigned Works", f.Text);
                Assert.False(F<PictureBox>(f, "pctPart").Visible);
                Assert.False(F<NavBarItem>(f, "nbiBOM").Visible);
                Assert.False(F<Panel>(f, "pnlPart").Visible);
                Assert.False(F<Panel>(f, "pnlBOM").Visible);
                Assert.Empty(Tree(f).Select("WS_OBJECT_TYPE IN ('PRT', 'BOM')"));
                // Documents, Parts and BOM hidden: My Documents, Action Items, Change Notes and
                // Submittals take slots 2 to 5.
                Assert.Equal(new Point(50, 104), F<Panel>(f, "pnlMyDocs").Location);
                Assert.Equal(new Point(50, 173), F<Panel>(f, "pnlMOM").Location);
                Assert.Equal(new Point(50, 242), F<Panel>(f, "pnlCN").Location);
                Assert.Equal(new Point(444, 35), F<Panel>(f, "pnlSubmittal").Location);
            }
        }

        [Fact]
        public void AnEmptyLoginOpensWithZeroCounts()
        {
            // An empty login loads without any dialog; all counts are 0 and the root carries no
            // hidden-folder suffix.
            using (frmWorkspaceMainUI f = Load(new Tools("")))
            {
                Assert.Equal("Tasks pending with me for Action (0)", Text(f, "lblNewTaskCaption"));
                Assert.Equal("Workspace", Folder(f, 1)["NEW_FOLDER_NAME"]);
            }
        }

        [Fact]
        public void GetCountDetailsKeepsTheLastRowOfEachKind()
        {
            Tools o = new Tools("");
            DataTable oDt = new DataTable();
            oDt.Columns.Add("OBJ_CNT");
            oDt.Columns.Add("OPERATION_TYPE");
            oDt.Rows.Add("3", "2");
            oDt.Rows.Add("4", "1");
            oDt.Rows.Add("5", "2");
            // Starting every output at -1 shows that each one is written by the call.
            int iAction = -1, iInformation = -1, iTotal = -1;
            string sErr = string.Empty;
            using (frmWorkspaceMainUI f = new frmWorkspaceMainUI(ref o))
            {
                // Rows with OPERATION_TYPE 2 set action and rows with 1 set information, each
                // later row replacing the earlier one, so action is 5 (not 3, nor 3 + 5),
                // information 4 and total their sum 9.
                Assert.Equal(1, f.Get_Count_Details(oDt, ref iAction, ref iInformation, ref iTotal, ref sErr));
                Assert.Equal("5 4 9", iAction + " " + iInformation + " " + iTotal);
                oDt.Rows.Add("x", "1");
                // The non-numeric OBJ_CNT "x" makes the call return -1 with a message in sErr, and
                // iTotal keeps the 9 of the previous call.
                Assert.Equal(-1, f.Get_Count_Details(oDt, ref iAction, ref iInformation, ref iTotal, ref sErr));
                Assert.Equal(9, iTotal);
                Assert.NotEqual(string.Empty, sErr);
            }
        }

        [Fact]
        public void ConvertSmartFolderListHangsTheSmartFoldersUnderTheSmartFolderRoot()
        {
            Tools o = new Tools("x");
            DataTable oDt = new DataTable();
            foreach (string sColumn in "FOLDER_ID PARENT_FOLDER_ID FOLDER_NAME IS_HIDDEN PARENT_IS_HIDDEN OBJECT_TYPE OBJECT_SUB_TYPE FOLDER_ACCESS_TYPE PARENT_PUBLISHED".Split())
                oDt.Columns.Add(sColumn);
            // Row 16 is the Smart Folder root with OBJECT_TYPE -1; after it come a child of the
            // root, a grandchild, a folder whose parent is unpublished, a hidden folder and a
            // folder whose parent is hidden.
            oDt.Rows.Add("16", "0", "Smart Folder", "0", "0", "-1", "0", "1", "1");
            oDt.Rows.Add("101", "16", "Public", "0", "0", "0", "0", "1", "1");
            oDt.Rows.Add("102", "101", "Under public", "0", "0", "0", "3", "0", "1");
            oDt.Rows.Add("103", "555", "Parent unpublished", "0", "0", "0", "0", "1", "0");
            oDt.Rows.Add("104", "101", "Hidden", "1", "0", "0", "0", "0", "1");
            oDt.Rows.Add("105", "104", "Parent hidden", "0", "1", "0", "0", "0", "1");
            DataSet oDs = new DataSet();
            oDs.Tables.Add(oDt);
            // ConvertSmartFolderList gives its DataTable through a by-reference parameter; Invoke
            // writes that value back into aoArgs[0], which is read after the form is disposed.
            object[] aoArgs = { null };
            using (frmWorkspaceMainUI f = new frmWorkspaceMainUI(ref o))
            {
                typeof(frmWorkspaceMainUI).GetField("oDsSmartFolderList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, oDs);
                typeof(frmWorkspaceMainUI).GetMethod("ConvertSmartFolderList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, aoArgs);
            }
            DataTable oResult = (DataTable)aoArgs[0];
            // Only 101, 102 and 103 remain: the root, the hidden 104 and 105 under a hidden parent
            // are dropped. 101 and 103, whose parent is unpublished, hang under 12 as DOC_PF,
            // while 102 keeps parent 101 as a PF node.
            Assert.Equal(new[] { "101 12 DOC_PF", "102 101 PF", "103 12 DOC_PF" },
                oResult.Rows.Cast<DataRow>().Select(r => r["WS_FOLDER_ID"] + " " + r["WS_PARENT_FOLDER_ID"] + " " + r["WS_OBJECT_TYPE"]));
        }

        [Fact]
        public void HideRecordsAModuleOrAFolderWithItsSubFoldersAndTheWorkspaceOffersNoHide()
        {
            string sLogin = Login();
            int iSmart = SmartFolder("Smart " + sLogin, 16), iChild = SmartFolder("Child " + sLogin, iSmart);
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin)))
            {
                Call(f, "SelectNode", 2);
                Call(f, "SelectNode", 1);
                // The workspace root, folder 1, offers no Hide.
                Assert.False(F<ToolStripMenuItem>(f, "tsmHideModule").Available);
                Call(f, "SelectNode", 3);
                Assert.True(F<ToolStripMenuItem>(f, "tsmHideModule").Available);
                // Hiding Documents (folder 3) closes up the panels just as loading with it already
                // hidden does.
                Assert.Empty(Modal(() => Call(f, "tsmHideModule_Click", null, EventArgs.Empty)));
                Assert.Null(Folder(f, 3));
                Assert.Equal("Workspace [1 Hidden Folder]", Folder(f, 1)["NEW_FOLDER_NAME"]);
                Assert.False(F<Panel>(f, "pnlDocument").Visible);
                Assert.Equal(new Point(50, 104), F<Panel>(f, "pnlMyDocs").Location);

                Call(f, "SelectNode", iSmart);
                // Hiding a smart folder takes its subfolder with it, so the root now counts 3:
                // folder 3, iSmart and iChild.
                Assert.Empty(Modal(() => Call(f, "tsmHideModule_Click", null, EventArgs.Empty)));
                Assert.Null(Folder(f, iSmart));
                Assert.Null(Folder(f, iChild));
                Assert.Equal("Workspace [3 Hidden Folders]", Folder(f, 1)["NEW_FOLDER_NAME"]);
            }
            // Each row reads "folder, IS_PARENT_FOLDER, parent": the clicked folders carry 1 and
            // their stored parent (1 for Documents, PERSONAL_FOLDER 16 for iSmart rather than tree
            // folder 12), and the subfolder carries 0 and iSmart.
            Assert.Equal(new[] { "3 1 1", iSmart + " 1 16", iChild + " 0 " + iSmart },
                Get(new Tools(""), "*,SELECT * FROM WS_HIDDEN_DETAILS WHERE LOGIN_NAME = " + Q(sLogin) + " ORDER BY WS_FOLDER_ID").Tables[0].Rows.Cast<DataRow>()
                    .Select(r => r["WS_FOLDER_ID"] + " " + r["IS_PARENT_FOLDER"] + " " + r["WS_PARENT_FOLDER_ID"]));
        }

        [Fact]
        public void UnhideBringsBackEveryHiddenFolderAndPanel()
        {
            string sLogin = Login();
            Run("INSERT INTO WS_HIDDEN_DETAILS (WS_FOLDER_ID, LOGIN_NAME) VALUES (3, " + Q(sLogin) + "), (6, " + Q(sLogin) + ")");
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin)))
            {
                // With folder 6 hidden for the login, the MOM panel is hidden too.
                Assert.False(F<Panel>(f, "pnlMOM").Visible);
                Call(f, "SelectNode", 2);
                // Unhide runs with Tasks selected, which was never hidden, and still brings back
                // both hidden folders and their panels.
                Assert.Empty(Modal(() => Call(f, "tsmUnhideModule_Click", null, EventArgs.Empty)));
                Assert.Equal("Workspace", Folder(f, 1)["NEW_FOLDER_NAME"]);
                Assert.NotNull(Folder(f, 3));
                Assert.NotNull(Folder(f, 6));
                Assert.True(F<Panel>(f, "pnlDocument").Visible);
                Assert.True(F<Panel>(f, "pnlMOM").Visible);
                // Documents is back in slot 2, so My Documents returns to slot 3 at (50, 173).
                Assert.Equal(new Point(50, 173), F<Panel>(f, "pnlMyDocs").Location);
            }
        }

        [Fact]
        public void ModulesHiddenInTheExplorerLeaveTheDashboard()
        {
            string sLogin = Login();
            // Modules 0 and 4 are hidden in the explorer; the asserts show the Documents and
            // Change Notes images gone and the My Documents image moved up, while Tasks stays.
            Run("INSERT INTO HIDDEN_EXPLORER_MODULES VALUES (" + Q(sLogin) + ", 0), (" + Q(sLogin) + ", 4)");
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin)))
            {
                Assert.False(F<PictureBox>(f, "pctDocument").Visible);
                Assert.False(F<Label>(f, "lblNewDocCaption").Visible);
                Assert.Equal(new Point(58, 123), F<PictureBox>(f, "pctMyDocs").Location);
                Assert.False(F<PictureBox>(f, "pctCN").Visible);
                Assert.True(F<PictureBox>(f, "pctTask").Visible);
            }
        }

        [Fact]
        public void SmartFoldersShowTheirImageAndOpenThePersonalFolder()
        {
            string sLogin = Login();
            Func<int, int> Smart = iSubType => Id("INSERT INTO PERSONAL_FOLDER (PARENT_FOLDER_ID, FOLDER_NAME, OBJECT_TYPE, OBJECT_SUB_TYPE, IS_PUBLISHED) VALUES (16, "
                + Q(iSubType + sLogin) + ", 0, " + iSubType + ", 1) RETURNING FOLDER_ID");
            int iDocuments = Smart(0), iDrawings = Smart(2);
            Tools o = new Tools(sLogin);
            using (frmWorkspaceMainUI f = Load(o))
            {
                // Sub type 0 gives image 1 and a DOC_PF node, sub type 2 gives image 33 and a PF
                // node.
                Assert.Equal("1 DOC_PF", Folder(f, iDocuments)["IMAGE_INDEX"] + " " + Folder(f, iDocuments)["WS_OBJECT_TYPE"]);
                Assert.Equal("33 PF", Folder(f, iDrawings)["IMAGE_INDEX"] + " " + Folder(f, iDrawings)["WS_OBJECT_TYPE"]);
                Call(f, "SelectNode", iDocuments);
                Assert.Equal(iDocuments, UIOperations.iActiveFolderId);
                // Selecting the DOC_PF folder sets UIOperations.iActiveFolderId, selecting the PF
                // folder leaves it as it was, and only the double click opens the PF folder.
                Call(f, "SelectNode", iDrawings);
                Assert.Equal(iDocuments, UIOperations.iActiveFolderId);
                Call(f, "xtlWrenchFolder_MouseDoubleClick", null, null);
                Assert.Equal(iDrawings, UIOperations.iActiveFolderId);
            }
            // With the address pointing at port 1, where no web API answers, loading shows a
            // message box; Show goes to Modal directly because Load would fail on that box.
            o.WebApiAddress = "http://127.0.0.1:1/";
            frmWorkspaceMainUI oFailed = new frmWorkspaceMainUI(ref o);
            Assert.Contains(Modal(oFailed.Show), s => s.Contains("The workspace folders could not be read"));
            oFailed.Dispose();

            // A server that answers with an empty body (no response, no process details): the
            // tree loads without smart folders.
            TcpListener oPort = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, which the HttpListener takes once the
            // TcpListener has stopped.
            oPort.Start();
            o.WebApiAddress = "http://127.0.0.1:" + ((IPEndPoint)oPort.LocalEndpoint).Port + "/";
            oPort.Stop();
            using (HttpListener oEmpty = new HttpListener())
            {
                oEmpty.Prefixes.Add(o.WebApiAddress);
                oEmpty.Start();
                // The thread closes each response without writing a body; disposing oEmpty makes
                // GetContext throw, which ends the loop, and IsBackground keeps the thread from
                // holding the process open.
                new Thread(() => { try { while (true) oEmpty.GetContext().Response.Close(); } catch (Exception) { } }) { IsBackground = true }.Start();
                using (frmWorkspaceMainUI f = Load(o))
                {
                    // Load asserts no dialog, so an empty answer, unlike the failed connection
                    // above, raises no message and only leaves the smart folders out.
                    Assert.NotNull(Folder(f, 2));
                    Assert.Null(Folder(f, iDocuments));
                }
            }
        }

        [Fact]
        public void TheToolTipOfAFolderGivesItsCounts()
        {
            string sLogin = Login();
            int iObj;
            // Folder 2 gets one action and one information task; the document goes to folder 7
            // with operation 1.
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 1, 0, 2, out iObj);
            Route("DOC", "x", sLogin, 1, 0, 7, out iObj);
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin)))
            {
                TreeList oTree = F<TreeList>(f, "xtlWrenchFolder");
                Func<int, string> Tip = iFolder =>
                {
                    // The node is scrolled into view, then points 2 pixels apart at x 80 are
                    // probed until one hits it, and that point is given to the handler.
                    oTree.MakeNodeVisible(oTree.FindNodeByFieldValue("WS_FOLDER_ID", iFolder));
                    for (int y = 0; y < oTree.Height; y += 2)
                    {
                        Point p = new Point(80, y);
                        TreeListHitInfo oHit = oTree.CalcHitInfo(p);
                        if (oHit.Node == null || !oHit.Node.GetValue("WS_FOLDER_ID").Equals(iFolder)) continue;
                        // The event args have no public constructor, so they are built by
                        // reflection from the tree and the point, and the answer is read from the
                        // non-public Text field of their Info.
                        object e = Activator.CreateInstance(typeof(DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { oTree, p }, null);
                        Call(f, "toolTipController1_GetActiveObjectInfo", null, e);
                        object oInfo = e.GetType().GetProperty("Info").GetValue(e);
                        return (string)oInfo.GetType().GetField("Text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oInfo);
                    }
                    // Gives null when no probed point hits the node.
                    return null;
                };
                Assert.Equal("Tasks (Action-1, Information-1)", Tip(2));
                // Folder 7 shows zero counts although a document was routed to it with operation
                // 1.
                Assert.Equal("Documents added by me (Action-0, Information-0)", Tip(7));
                Assert.Equal(string.Empty, Tip(1));
            }
        }

        [Fact]
        public void RefreshUpdatesTheCaptionsTheTreeCountsAndTheOpenPane()
        {
            string sLogin = Login();
            int iObj;
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin)))
            {
                Call(f, "SelectNode", 2);
                Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
                ((WorkBreakdown.frmTaskWorkspace)F<object>(f, "oFrmTaskWorkspace")).AutoRefresh();
                Assert.Equal(2, F<GridView>(F<object>(f, "oFrmTaskWorkspace"), "gvItems").RowCount);
                Assert.Equal("Tasks (2,0)", Folder(f, 2)["NEW_FOLDER_NAME"]);

                Route("DOC", "x", sLogin, 2, 0, 3, out iObj);
                // RefreshAll runs through the form's own Tools; it updates the captions and the
                // Documents count and focuses the root folder 1 again, though Tasks was selected.
                Assert.Empty(Modal(() => F<Tools>(f, "oTools").RefreshWorkspace_Event(Tools.RefreshWS.RefreshAll)));
                Assert.Equal("Documents pending with me for Action (1)", Text(f, "lblNewDocCaption"));
                Assert.Equal("Documents (1,0)", Folder(f, 3)["NEW_FOLDER_NAME"]);
                Assert.Equal("Workspace - Assigned Works", f.Text);
                Assert.Equal(1, Focused(f));
            }
        }

        [Fact]
        public void TheCollapsedPaneExpandsAndClosingSavesTheStartupFolderAndZoom()
        {
            string sLogin = Login();
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, STARTUP_WS_OBJECT) VALUES (" + Q(sLogin) + ", 1)");
            Tools o = new Tools(sLogin);
            frmWorkspaceMainUI f = Load(o);
            NavBarControl oNav = F<NavBarControl>(f, "nbcContainer");
            oNav.OptionsNavPane.NavPaneState = NavPaneState.Collapsed;
            // The pane is set collapsed first; a left mouse-down at (5, 100), with the nav bar as
            // sender, must expand it.
            Call(f, "nbcContainer_MouseDown", oNav, new DevExpress.Utils.DXMouseEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 5, 100, 0)));
            Assert.Equal(NavPaneState.Expanded, oNav.OptionsNavPane.NavPaneState);

            Call(f, "SelectNode", 5);
            o.WFZoomLevel = 150;
            // Closing disposes the form and stores the selected folder 5 and the zoom level. A new
            // Tools for the login reads 150 back, and the next load focuses 5 over the
            // STARTUP_WS_OBJECT 1 inserted above.
            Call(f, "tsbClose_Click", null, EventArgs.Empty);
            Assert.True(f.IsDisposed);
            o = new Tools(sLogin);
            Assert.Equal(150, o.WFZoomLevel);
            using (f = Load(o))
                Assert.Equal(5, Focused(f));
        }

        [Fact]
        public void OpensOnTheFolderOfARoutedItemAndFocusesIt()
        {
            string sLogin = Login();
            int iObj, iOther;
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, STARTUP_WS_OBJECT) VALUES (" + Q(sLogin) + ", 2)");
            Route("DOC", "x", sLogin, 2, 0, 3, out iObj);
            Route("DOC", "x", sLogin, 2, 0, 3, out iOther);
            // The object id and WrenchDoc override the startup folder 2: the window opens on
            // Documents (3), and of the two routed documents the grid focuses iObj.
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin), iObj, (int)Enumerators.WorkSpaceObjects.WrenchDoc))
            {
                Assert.Equal(3, Focused(f));
                Assert.Equal("Workspace - Documents", f.Text);
                GridView gv = F<GridView>(F<object>(f, "oFrmDocWorkspace"), "gvItems");
                Assert.Equal(iObj, gv.GetDataRow(gv.FocusedRowHandle)["OBJECT_ID"]);
            }
        }

        [Fact]
        public void TheOutboxFolderListsTheOutboxAndItsCloseReturnsToTheWorkspace()
        {
            string sLogin = Login();
            Run("INSERT INTO WS_OUTBOX (LOGIN_NAME, OBJECT_ID, OBJECT_TYPE, SENT_TO) VALUES (" + Q(sLogin) + ", 1, 'DOC', 'x')");
            using (frmWorkspaceMainUI f = Load(new Tools(sLogin)))
            {
                // Folder 11 opens the Outbox pane with the login's single WS_OUTBOX row; the
                // pane's close button returns the window to the root folder 1.
                Call(f, "SelectNode", 11);
                object oOutbox = F<object>(f, "oFrmOutbox");
                Assert.Equal("Workspace - Outbox", f.Text);
                Assert.Equal(1, F<GridView>(oOutbox, "gvOutbox").RowCount);
                Assert.Empty(Modal(() => Call(oOutbox, "tsbClose_Click", null, EventArgs.Empty)));
                Assert.Equal("Workspace - Assigned Works", f.Text);
                Assert.Equal(1, Focused(f));
            }
        }

        [Fact]
        public void DragAndDropIsAllowedOnlyOnTheFolderOfTheModule()
        {
            Tools o = new Tools("");
            using (frmWorkspaceMainUI f = new frmWorkspaceMainUI(ref o))
            {
                // Each case reads "form, dragged type, expected": "-" means the drop is allowed
                // and sErr stays empty, otherwise sErr must equal the text of that message code.
                foreach (string sCase in new[] { "frmTaskWorkspace TSK -", "frmTaskWorkspace DOC M_6365", "frmDocumentWorkspace DOC_PF -", "frmDocumentWorkspace MYD M_6360",
                    "frmMyDocumentWorkspace MYD -", "frmMyDocumentWorkspace DOC M_6356", "frmCRWorkspace DCN M_6359", "frmCNWorkspace DCR M_6358",
                    "frmSubmittalWorkspace DOC M_9294", "frmMOMWorkspace TSK M_6361", "frmPartWorkspace BOM M_6363", "frmBOMWorkspace PRT M_6357",
                    "frmOutbox SIT M_6362", "frmSentItems OUT M_6364", "frmSentItems SIT -", "frmOther TSK M_6211" })
                {
                    string[] a = sCase.Split();
                    string sErr = string.Empty;
                    f.ValidateDragAndDrop(a[0], a[1], ref sErr);
                    Assert.Equal(a[2] == "-" ? string.Empty : WMsg.MsgManager.GetMessage(a[2]), sErr);
                    // Checks that sErr never holds the raw code, so a message code that GetMessage
                    // does not resolve to text cannot pass the previous assert.
                    Assert.NotEqual(a[2], sErr);
                }
            }
        }
    }
}

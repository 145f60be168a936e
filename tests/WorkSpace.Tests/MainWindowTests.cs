using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using Shared;
using Xunit;
using static WorkSpace.Tests.Db;

namespace WorkSpace.Tests
{
    /// <summary>The load of the workspace main window under Xvfb, and the rules it rests on.</summary>
    [Collection("UI")]
    public class MainWindowTests
    {
        static T F<T>(object o, string sName)
        {
            Type t = o.GetType();
            while (t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static string Text(frmWorkspaceMainUI f, string sLabel) { return F<Label>(f, sLabel).Text; }

        static DataTable Tree(frmWorkspaceMainUI f) { return ((DataView)F<TreeList>(f, "xtlWrenchFolder").DataSource).Table; }

        static DataRow Folder(frmWorkspaceMainUI f, object oId) { return Tree(f).Select("WS_FOLDER_ID = " + oId).SingleOrDefault(); }

        /// <summary>Opens the window for o as the program does; a message box it shows fails the test.</summary>
        static frmWorkspaceMainUI Load(Tools o)
        {
            string sShown = null;
            frmWorkspaceMainUI f = new frmWorkspaceMainUI(ref o);
            using (Timer oTimer = new Timer())
            {
                oTimer.Interval = 100;
                oTimer.Tick += (s, e) =>
                {
                    Form oBox = Application.OpenForms.Cast<Form>().FirstOrDefault(b => b.Modal);
                    if (oBox != null) { sShown = oBox.GetType().Name; oBox.Close(); }
                };
                oTimer.Start();
                f.Show();
                Application.DoEvents();
            }
            Assert.Null(sShown);
            return f;
        }

        static int SmartFolder(string sName, int iParent)
        {
            return Id("INSERT INTO PERSONAL_FOLDER (PARENT_FOLDER_ID, FOLDER_NAME, IS_PUBLISHED) VALUES (" + iParent + ", " + Q(sName) + ", 1) RETURNING FOLDER_ID");
        }

        [Fact]
        public void LoadsCountsPanelsFoldersAndTheStartupFolder()
        {
            string sLogin = Login();
            int iObj;
            Run("INSERT INTO USER_MSTR (LOGIN_NAME, STARTUP_WS_OBJECT) VALUES (" + Q(sLogin) + ", 2)",
                "INSERT INTO WS_HIDDEN_DETAILS (WS_FOLDER_ID, LOGIN_NAME) VALUES (3, " + Q(sLogin) + ")",
                "INSERT INTO DOC_INFO (DOC_NO, CREATED_BY) VALUES ('D', " + Q(sLogin) + ")",
                "INSERT INTO WS_OUTBOX (LOGIN_NAME, OBJECT_ID, OBJECT_TYPE, SENT_TO) VALUES (" + Q(sLogin) + ", 1, 'DOC', 'x'), (" + Q(sLogin) + ", 2, 'DOC', 'x')");
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 2, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 1, 0, 2, out iObj);
            Route("TSK", "x", sLogin, 2, 1, 2, out iObj);
            Route("MOM", sLogin, "x", 2, 0, 6, out iObj);
            int iSmart = SmartFolder("Smart " + sLogin, 16), iChild = SmartFolder("Child " + sLogin, iSmart);
            Tools o = new Tools(sLogin);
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
                Assert.Equal(new Point(50, 104), F<Panel>(f, "pnlMyDocs").Location);
                Assert.Equal(new Point(444, 173), F<Panel>(f, "pnlSubmittal").Location);

                Assert.Null(Folder(f, 3));
                Assert.Equal("Workspace [1 Hidden Folder]", Folder(f, 1)["NEW_FOLDER_NAME"]);
                Assert.Equal("Tasks (2,1)", Folder(f, 2)["NEW_FOLDER_NAME"]);
                // The smart folders came from the web API after a relogin for the empty token.
                Assert.NotEqual(string.Empty, o.sToken);
                Assert.Equal("12 DOC_PF", Folder(f, iSmart)["WS_PARENT_FOLDER_ID"] + " " + Folder(f, iSmart)["WS_OBJECT_TYPE"]);
                Assert.Equal(iSmart, Folder(f, iChild)["WS_PARENT_FOLDER_ID"]);

                // The startup folder (Tasks) is selected and its pane lists the pending tasks.
                Assert.Equal(2, F<TreeList>(f, "xtlWrenchFolder").FocusedNode.GetValue("WS_FOLDER_ID"));
                Assert.Equal("Workspace - Task", f.Text);
                Assert.Equal(3, F<GridView>(F<object>(f, "oFrmTaskWorkspace"), "gvItems").RowCount);

                // A submittal refresh counts the active submittals of the login again.
                foreach (string s in new[] { "1, 0", "1, 1", "0, 0" })
                    Run("INSERT INTO SUBMITTAL_RECIPIENTS VALUES (" + Id("INSERT INTO SUBMITTAL_MST (SUBMITTAL_NO, SUBMITTAL_STATUS, CREATED_BY) VALUES ('S', " + s[0] + ", N'x') RETURNING SUBMITTAL_ID")
                        + ", " + Q(sLogin) + ", " + s[3] + ")");
                o.RefreshWorkspace_Event(Tools.RefreshWS.Submittals);
                Assert.Equal("Submittals pending with me for Action (1)", Text(f, "lblNewSubmittalCaption"));
                Assert.Equal("Submittals for Information (1)", Text(f, "lblSubmittalCaption"));
            }
        }

        [Fact]
        public void HidesPartsAndBomWithoutIntegrationAndClosesUpThePanels()
        {
            string sLogin = Login();
            Run("INSERT INTO WS_HIDDEN_DETAILS (WS_FOLDER_ID, LOGIN_NAME) VALUES (3, " + Q(sLogin) + ")");
            Tools o = new Tools(sLogin);
            o.IntegratePart = o.IntegrateBOM = 0;

            using (frmWorkspaceMainUI f = Load(o))
            {
                Assert.Equal("Workspace - Assigned Works", f.Text);
                Assert.False(F<PictureBox>(f, "pctPart").Visible);
                Assert.False(F<NavBarItem>(f, "nbiBOM").Visible);
                Assert.False(F<Panel>(f, "pnlPart").Visible);
                Assert.False(F<Panel>(f, "pnlBOM").Visible);
                Assert.Empty(Tree(f).Select("WS_OBJECT_TYPE IN ('PRT', 'BOM')"));
                // Documents, Parts and BOM hidden: Action Items, Change Notes and Submittals take
                // slots 3, 4 and 5.
                Assert.Equal(new Point(50, 173), F<Panel>(f, "pnlMOM").Location);
                Assert.Equal(new Point(50, 242), F<Panel>(f, "pnlCN").Location);
                Assert.Equal(new Point(444, 35), F<Panel>(f, "pnlSubmittal").Location);
            }
        }

        [Fact]
        public void AnEmptyLoginOpensWithZeroCounts()
        {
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
            int iAction = -1, iInformation = -1, iTotal = -1;
            string sErr = string.Empty;
            using (frmWorkspaceMainUI f = new frmWorkspaceMainUI(ref o))
            {
                Assert.Equal(1, f.Get_Count_Details(oDt, ref iAction, ref iInformation, ref iTotal, ref sErr));
                Assert.Equal("5 4 9", iAction + " " + iInformation + " " + iTotal);
                oDt.Rows.Add("x", "1");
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
            oDt.Rows.Add("16", "0", "Smart Folder", "0", "0", "-1", "0", "1", "1");
            oDt.Rows.Add("101", "16", "Public", "0", "0", "0", "0", "1", "1");
            oDt.Rows.Add("102", "101", "Under public", "0", "0", "0", "3", "0", "1");
            oDt.Rows.Add("103", "555", "Parent unpublished", "0", "0", "0", "0", "1", "0");
            oDt.Rows.Add("104", "101", "Hidden", "1", "0", "0", "0", "0", "1");
            oDt.Rows.Add("105", "104", "Parent hidden", "0", "1", "0", "0", "0", "1");
            DataSet oDs = new DataSet();
            oDs.Tables.Add(oDt);
            object[] aoArgs = { null };
            using (frmWorkspaceMainUI f = new frmWorkspaceMainUI(ref o))
            {
                typeof(frmWorkspaceMainUI).GetField("oDsSmartFolderList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, oDs);
                typeof(frmWorkspaceMainUI).GetMethod("ConvertSmartFolderList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, aoArgs);
            }
            DataTable oResult = (DataTable)aoArgs[0];
            Assert.Equal(new[] { "101 12 DOC_PF", "102 101 PF", "103 12 DOC_PF" },
                oResult.Rows.Cast<DataRow>().Select(r => r["WS_FOLDER_ID"] + " " + r["WS_PARENT_FOLDER_ID"] + " " + r["WS_OBJECT_TYPE"]));
        }
    }
}

/*
 * Unit tests for WorkSpaceTools: one checks that SelectDistinct keeps only the named columns and
 * returns each value combination once, sorted, and the other checks checkChild on two folder ids.
 */
using System;
using System.Data;
using System.Linq;
using Shared;
using Xunit;

namespace WorkSpace.Tests
{
    public class WorkSpaceToolsTests
    {
        [Fact]
        public void SelectDistinctKeepsEachCombinationOnceInOrder()
        {
            DataTable oDt = new DataTable();
            oDt.Columns.Add("NAME");
            oDt.Columns.Add("NUM", typeof(int));
            oDt.Columns.Add("OTHER");
            oDt.Rows.Add("b", 1, "x");
            oDt.Rows.Add("a", 2, "y");
            oDt.Rows.Add("b", 1, "z");
            oDt.Rows.Add("a", 1, "x");
            oDt.Rows.Add("a", 2, "x");
            // The five rows collapse to three, because the repeated b,1 and a,2 pairs each appear
            // only once, and the OTHER column is dropped.
            DataTable oResult = WorkSpaceTools.SelectDistinct(oDt, "NAME", "NUM");
            Assert.Equal(2, oResult.Columns.Count);
            Assert.Equal(new[] { "a1", "a2", "b1" }, oResult.Rows.Cast<DataRow>().Select(r => r["NAME"] + "" + r["NUM"]));
            // Calling it with no column names must throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => WorkSpaceTools.SelectDistinct(oDt));
        }

        [Fact]
        public void CheckChildTellsWhetherAFolderHasSubFolders()
        {
            Tools o = new Tools("");
            WorkSpaceTools oWsTools = new WorkSpaceTools(ref o);
            Assert.True(oWsTools.checkChild(1));
            Assert.False(oWsTools.checkChild(2));
        }
    }
}

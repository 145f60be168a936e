/*
 * Exercises the nav bar helper on a real control. One test adds a group and an item, checks the
 * group's caption, name and tag, hit-tests a point on the new link and switches the view. The
 * other passes null where a control or a group is expected, and checks for -1 and a non-empty
 * error text.
 */
using System.Drawing;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using WorkSpace;
using Xunit;

public class NavBarMetodsTests
{
    [Fact]
    public void AddsAGroupAndAnItemThatShowAndSwitchesTheView()
    {
        NavBarMetods oMethods = new NavBarMetods();
        NavBarControl oBar = new NavBarControl();
        string sErr = string.Empty;
        // Gives the control an area so that the later hit test at (10, 30) can land on the link of
        // the expanded group's item.
        oBar.Size = new Size(200, 200);
        Assert.Equal(1, oMethods.AddNavGroup(oBar, "Options", "tag", "nbgOptions", ref sErr));
        NavBarGroup oGroup = oBar.ActiveGroup;
        Assert.Equal("Options", oGroup.Caption);
        Assert.Equal("nbgOptions", oGroup.Name);
        Assert.Equal("tag", oGroup.Tag);
        oGroup.Expanded = true;
        Assert.Equal(1, oMethods.AddNavGroupItems(oBar, oGroup, "Route", "route", ref sErr));
        Assert.Equal(NavBarHitTest.Link, oBar.CalcHitInfo(new Point(10, 30)).HitTest);
        oMethods.ChangeNavView(oBar);
        Assert.IsType<VSToolBoxViewInfoRegistrator>(oBar.View);
        Assert.Equal(string.Empty, sErr);
    }

    [Fact]
    public void AFailedAddReturnsMinusOneWithTheMessage()
    {
        NavBarMetods oMethods = new NavBarMetods();
        string sErr = string.Empty;
        Assert.Equal(-1, oMethods.AddNavGroup(null, "Options", "tag", "nbgOptions", ref sErr));
        Assert.NotEqual(string.Empty, sErr);
        sErr = string.Empty;
        Assert.Equal(-1, oMethods.AddNavGroupItems(new NavBarControl(), null, "Route", "route", ref sErr));
        Assert.NotEqual(string.Empty, sErr);
    }
}

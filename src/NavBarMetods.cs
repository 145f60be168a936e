/*
 * Adds groups and items to a DevExpress NavBarControl and switches its view. The group and item
 * methods each create one new element inside BeginUpdate/EndUpdate. They report failure through a
 * status code and an error string rather than by throwing.
 */
using System;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using System.Windows.Forms;

namespace WorkSpace
{
    public class NavBarMetods
    {
        public NavBarMetods()
        {

        }
        /// <summary>
        /// Returns 1 once the group is added. On any exception it returns -1 and puts the exception
        /// message in rsErr, which is left untouched on success.
        /// </summary>
        public int AddNavGroup(DevExpress.XtraNavBar.NavBarControl oNvControl, string sGroupText, string oTag, string sName, ref string rsErr)
        {
            try
            {
                oNvControl.BeginUpdate();
                DevExpress.XtraNavBar.NavBarGroup oGruop = new NavBarGroup();
                oGruop.Caption = sGroupText;
                oGruop.Name = sName;
                oGruop.Tag = oTag;
                oNvControl.Groups.Add(oGruop);
                oNvControl.EndUpdate();
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// Follows the same contract as AddNavGroup: 1 on success, or -1 with the message in rsErr.
        /// The new item is linked into the given group, so oGroup must already exist.
        /// </summary>
        public int AddNavGroupItems(DevExpress.XtraNavBar.NavBarControl oNavBar, DevExpress.XtraNavBar.NavBarGroup oGroup, string sText, string sTag, ref string rsErr)
        {
            try
            {
                oNavBar.BeginUpdate();
                DevExpress.XtraNavBar.NavBarItem oNavItem = new NavBarItem();
                oNavItem.Caption = sText;
                oNavItem.Tag = sTag;
                oGroup.ItemLinks.Add(oNavItem);
                oNavBar.EndUpdate();
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// Any exception from setting the view is swallowed, so the control keeps its previous
        /// view.
        /// </summary>
        public void ChangeNavView(DevExpress.XtraNavBar.NavBarControl oNav)
        {
            try
            {
                oNav.View = new DevExpress.XtraNavBar.ViewInfo.VSToolBoxViewInfoRegistrator();
            }
            catch
            {
            }
        }
    }
}

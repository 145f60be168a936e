namespace WBS
{
    // The namespace is imported by frmWorkspaceMainUI.Events.cs.
    internal static class WBSNamespace
    {
    }
}

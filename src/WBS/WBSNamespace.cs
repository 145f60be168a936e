namespace WBS
{
    // The namespace is imported by frmWorkspaceMainUI.4.cs.
    internal static class WBSNamespace
    {
    }
}

namespace Chagemanagement
{
    // The namespace is imported by frmWorkspaceMainUI.4.cs.
    internal static class ChagemanagementNamespace
    {
    }
}

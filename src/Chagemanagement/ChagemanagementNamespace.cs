namespace Chagemanagement
{
    // The namespace is imported by frmWorkspaceMainUI.Events.cs.
    internal static class ChagemanagementNamespace
    {
    }
}

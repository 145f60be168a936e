public class WBSPublicEnumerators
{
    /// <summary>
    /// What double-clicking a task opens; USER_MSTR.TASK_DOUBLE_CLICK_OPERATION keeps the login's
    /// choice.
    /// </summary>
    public enum FormDoubleClickOperation { AlwaysAsk = 0, Details, LinkedList, LinkedDocuments, TaskOpenProject }
}

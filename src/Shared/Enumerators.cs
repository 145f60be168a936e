namespace Shared
{
    public class Enumerators
    {
        public enum ObjectType { SEN }

        /// <summary>
        /// The workspace panes (ShowObject), with the names the dashboard passes for the same
        /// panes, and the objects a workflow opens the workspace for (Wrench*).
        /// </summary>
        public enum WorkSpaceObjects
        {
            Task_Workspace = 0, Document_Workspace = 1, ChangeRequest_Workspace = 2, ChangeNotice_Workspace = 3,
            Document_Button_Workspace = 4, MOM_Workspace = 5, Part_Workspace = 7, BOM_Workspace = 8,
            Outbox = 9, SentItmes = 10, Submittal_Workspace = 13,
            ChangeRequests = ChangeRequest_Workspace, ChangeNote = ChangeNotice_Workspace, MOM = MOM_Workspace,
            MyDocuments = Document_Button_Workspace, Part = Part_Workspace, BOM = BOM_Workspace,
            Submit = Submittal_Workspace, SendItemsUsers = SentItmes,
            WrenchTask = 20, WrenchDoc, WrenchCR, WrenchCN, WrenchMOM, WrenchPart, WrenchBOM, WrenchProfile, WrenchCertification
        }

        /// <summary>
        /// WS_FOLDER_ID of the Workspace folder.
        /// </summary>
        public enum WorkbenchFolders { Workspace = 1 }

        /// <summary>
        /// WS_FOLDER_ID of the module folders; Folder is My Documents.
        /// </summary>
        public enum ChangeCategory { ChangeRequest = 4, ChangeNotice = 5, MOM = 6, Folder = 7, Part = 8, BOM = 9 }

        public enum ErrorReturnType { Failure = -1, Success = 1 }

        /// <summary>
        /// ProcessStatus of a web API answer: S success, E error.
        /// </summary>
        public enum StatusFlag { E = 0, S = 1 }
    }

    public class NucleusEnumerators
    {
        public class Task
        {
            public enum TaskProperties { ALL, TASK_DETAIL }
        }

        public enum ReturnCode_Nucleus { Failure = -1, Success = 1 }

        public enum Nucleus_Objects { None, Document, Task }

        /// <summary>
        /// WF_RUN.OBJECT_TYPE codes.
        /// </summary>
        public class ObjectType
        {
            public const string DOC = "DOC";
            public const string TSK = "TSK";
        }
    }
}

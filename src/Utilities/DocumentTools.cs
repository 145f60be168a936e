using System;
using System.Data;
using System.IO;
using Shared;

namespace Utilities
{
    /// <summary>
    /// The login's grid views and preview settings.
    /// </summary>
    public class DocumentTools
    {
        public enum PreviewCacheOperation { Read, Save }

        private Tools oTools;

        public DocumentTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Save keeps the preview settings of the login for eObjectType in a file under
        /// LocalUserAppDataPath\Cache; Read gives them back (the refs stay as they are when none
        /// were saved). Returns 1, or -1 with the message in rsErr.
        /// </summary>
        public int CachePrviewPage(ref string rsMainPage, ref string rsSubPage, ref string rsSplitterDistance, ref string rsNavBarStatus, ref string rsWFZoom,
            Enumerators.ObjectType eObjectType, PreviewCacheOperation eOperation, ref string rsInternalSplitterDistance, ref string rsErr)
        {
            string sFile = Path.Combine(oTools.LocalUserAppDataPath, "Cache", oTools.LoginName + "_" + eObjectType + "_Preview.txt");
            try
            {
                if (eOperation == PreviewCacheOperation.Save)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                    File.WriteAllLines(sFile, new[] { rsMainPage, rsSubPage, rsSplitterDistance, rsNavBarStatus, rsWFZoom, rsInternalSplitterDistance });
                }
                else if (File.Exists(sFile))
                {
                    string[] asLines = File.ReadAllLines(sFile);
                    rsMainPage = asLines[0];
                    rsSubPage = asLines[1];
                    rsSplitterDistance = asLines[2];
                    rsNavBarStatus = asLines[3];
                    rsWFZoom = asLines[4];
                    rsInternalSplitterDistance = asLines[5];
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Writes the stored file iFileId (FILE_INDEX.FILE_DATA) to rsTargetPath. Returns 1, or -1
        /// with the message in rsErr.
        /// </summary>
        public int Copy_File(int iFileId, ref string rsTargetPath, ref string rsErr)
        {
            try
            {
                DataTable oDt = oTools.GetParameterisedData("SELECT FILE_DATA FROM FILE_INDEX WHERE FILE_ID = @P0", iFileId);
                if (oDt.Rows.Count == 0)
                {
                    rsErr = "The file " + iFileId + " does not exist.";
                    return -1;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(rsTargetPath));
                File.WriteAllBytes(rsTargetPath, (byte[])oDt.Rows[0][0]);
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 1 when the saved view iViewFileId shows the workflow preview pane, else 0; -1 with the
        /// message in rsErr on failure.
        /// </summary>
        public int GetViewsPreviewPaneStatus(int iViewFileId, ref string rsErr)
        {
            try
            {
                return Convert.ToInt32(oTools.GetParameterisedData("SELECT COUNT(*) FROM WS_VIEWS WHERE FILE_ID = @P0 AND IS_WF_PANE = 1", iViewFileId).Rows[0][0]);
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }
    }
}

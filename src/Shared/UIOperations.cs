using System.Collections.Generic;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// The register of the forms the workspace opens, so that a form already open is brought to
    /// the front instead of being opened twice.
    /// </summary>
    public class UIOperations
    {
        private static List<Form> oOpenForms = new List<Form>();

        /// <summary>
        /// The personal folder last asked for (SetActiveGroup).
        /// </summary>
        public static int iActiveFolderId = -1;

        /// <summary>
        /// Registers a form that is about to be shown under sFormText.
        /// </summary>
        public static void Load(string sFormText, Form oForm, ref bool rbDetailsNotInitiated)
        {
            oForm.Text = sFormText;
            oForm.FormClosed += (s, e) => oOpenForms.Remove((Form)s);
            oOpenForms.Add(oForm);
        }

        /// <summary>
        /// Removes a closing form from the register.
        /// </summary>
        public static void Close(object oTag, Form oForm, string sCloseReason)
        {
            oOpenForms.Remove(oForm);
        }

        /// <summary>
        /// Makes the personal folder iFolderId (0 for the smart-folder root) the active group of the
        /// personal-folder view, which the program around the workspace shows.
        /// </summary>
        public static void SetActiveGroup(int iFolderId, object oSender, System.EventArgs oE)
        {
            iActiveFolderId = iFolderId;
        }

        /// <summary>
        /// Brings the registered form titled sFormText to the front and returns 1; 0 when none is
        /// open.
        /// </summary>
        public int ShowExistingForm(string sFormText)
        {
            Form oForm = oOpenForms.Find(f => !f.IsDisposed && f.Text == sFormText);
            if (oForm == null) return 0;
            oForm.WindowState = FormWindowState.Normal;
            oForm.BringToFront();
            oForm.Activate();
            return 1;
        }
    }

    /// <summary>
    /// Hook for extensions of a screen. The workspace ships none, so Initialise finds nothing to
    /// attach and succeeds.
    /// </summary>
    public class CWEIManager
    {
        public CWEIManager(ref Tools roTools)
        {
        }

        public int Initialise(string sModuleName, string sFormName, ref object roApplication, ref string rsErr)
        {
            return (int)Tools.BOOLEAN.TRUE;
        }
    }

    /// <summary>
    /// Customised captions and tool tips of a screen. The workspace ships none, so CustomiseUI
    /// leaves the form as designed and succeeds.
    /// </summary>
    public class CGuiApi
    {
        public int CustomiseUI(string sAssemblyName, ref Form roForm, ref string rsErr)
        {
            return 1;
        }
    }
}

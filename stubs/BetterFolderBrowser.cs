// Stand-in for the BetterFolderBrowser library, which no registry here serves: only the members
// this program calls, handing on to Windows Forms' FolderBrowserDialog.

using System.Windows.Forms;

namespace ELDETEC.Libraries.BetterFolderBrowserNS
{
    public class BetterFolderBrowser
    {
        public string Title { get; set; }

        /// <summary>
        /// The folder the dialog opens at.
        /// </summary>
        public string RootFolder { get; set; }

        /// <summary>
        /// The folder chosen the last time the dialog was confirmed.
        /// </summary>
        public string SelectedFolder { get; private set; }

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = RootFolder })
            {
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    SelectedFolder = dialog.SelectedPath;
                }

                return result;
            }
        }
    }
}

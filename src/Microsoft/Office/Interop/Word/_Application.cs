/*
 * Declares the COM-imported Word application interface with the members the add-ins use. These
 * cover the active document and window, the document collection, screen updating, user name and
 * initials, quitting, and Office file dialogs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Word's application object.
    /// </summary>
    [ComImport]
    [Guid("00020970-0000-0000-C000-000000000046")]
    public interface _Application
    {
        Document ActiveDocument { get; }
        Window ActiveWindow { get; }
        Application Application { get; }
        CaptionLabels CaptionLabels { get; }
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        Documents Documents { get; }
        Microsoft.Office.Core.LanguageSettings LanguageSettings { get; }
        bool ScreenUpdating { get; set; }
        Selection Selection { get; }
        string UserName { get; set; }
        string UserInitials { get; set; }
        string Version { get; }
        void ScreenRefresh();
        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
        /// <summary>
        /// SpecialName marks this as the accessor of an indexed property taking a dialog type;
        /// FrmBatchConvert calls it with the folder picker type to choose source and target
        /// folders.
        /// </summary>
        [SpecialName]
        Microsoft.Office.Core.FileDialog get_FileDialog(Microsoft.Office.Core.MsoFileDialogType FileDialogType);
    }
}

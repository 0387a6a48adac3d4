/*
 * Numbers the four file dialog kinds 1 through 4 and leaves 0 unnamed, so
 * default(MsoFileDialogType) matches no member.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    public enum MsoFileDialogType
    {
        msoFileDialogOpen = 1,
        msoFileDialogSaveAs = 2,
        msoFileDialogFilePicker = 3,
        msoFileDialogFolderPicker = 4
    }
}

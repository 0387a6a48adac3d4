using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Embedded copy of the Office enum, identified by type library GUID and name; the values must
    /// match the Office type library.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFileDialogType")]
    public enum MsoFileDialogType
    {
        /// <summary>
        /// Values start at 1, so zero is not a valid dialog type.
        /// </summary>
        msoFileDialogOpen = 1,
        msoFileDialogSaveAs = 2,
        msoFileDialogFilePicker = 3,
        msoFileDialogFolderPicker = 4
    }
}

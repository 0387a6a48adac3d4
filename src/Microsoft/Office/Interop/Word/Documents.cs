/*
 * Word's open documents: count them, create one with Add, or open a file by path with Open.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport]
    [Guid("0002096C-0000-0000-C000-000000000046")]
    public interface Documents : IEnumerable
    {
        int Count { get; }
        /// <summary>
        /// All four arguments are optional. With none of them, Word creates a new blank document
        /// from its default template.
        /// </summary>
        Document Add([Optional] ref object Template, [Optional] ref object NewTemplate, [Optional] ref object DocumentType, [Optional] ref object Visible);
        /// <summary>
        /// Only FileName is required. C# lets COM callers drop ref and leave out any optional
        /// argument; a left-out argument reaches Word as missing and takes Word's default, so a
        /// document opened without ReadOnly can be edited.
        /// </summary>
        Document Open(ref object FileName, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly, [Optional] ref object AddToRecentFiles, [Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate, [Optional] ref object Revert, [Optional] ref object WritePasswordDocument, [Optional] ref object WritePasswordTemplate, [Optional] ref object Format, [Optional] ref object Encoding, [Optional] ref object Visible, [Optional] ref object OpenAndRepair, [Optional] ref object DocumentDirection, [Optional] ref object NoEncodingDialog, [Optional] ref object XMLTransform);
    }
}

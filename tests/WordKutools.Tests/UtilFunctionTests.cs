/*
 * Checks that BuildFileFullName numbers the name past existing a.docx and a(1).docx to a(2).docx
 * when asked, and otherwise just joins folder and name.
 */
using System.IO;
using WordKutools;
using Xunit;

namespace WordKutools.Tests
{
    public class UtilFunctionTests
    {
        [Fact]
        public void BuildFileFullName_NumbersTheNameUntilNoFileHasIt()
        {
            // A fresh random folder keeps files from earlier runs from shifting the number.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.docx"), "");
            File.WriteAllText(Path.Combine(dir, "a(1).docx"), "");

            Assert.Equal(dir + "\\a(2).docx", UtilFunction.BuildFileFullName(dir, "a.docx", true));
            Assert.Equal(dir + "\\a.docx", UtilFunction.BuildFileFullName(dir, "a.docx", false));
        }
    }
}

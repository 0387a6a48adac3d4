using WordKutools2;
using WordStandIn;
using Xunit;

namespace WordKutools.Tests
{
    public class V2Tests
    {
        [Fact]
        public void LanguageXML_TakesTheBuiltInNodeFirst_ThenTheStringTable()
        {
            WYGlobal.KutoolsApplication = new ApplicationImpl();
            WordKutools2.LanguageXML texts = new WordKutools2.LanguageXML();

            Assert.Equal("批量添加", texts.GetLanguageByName("tsbBatch"));
            Assert.Equal("打印所选内容", texts.GetLanguageByName("btnPrintSelection"));
            Assert.Null(texts.GetLanguageByName("noSuchKey"));
        }
    }
}

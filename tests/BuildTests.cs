/*
 * Reads the relation view through ClsCN and checks that the two sample material/supplier pairs are
 * present.
 */
using System.Linq;
using SQLHelper;
using Xunit;

namespace Demo.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ViewThroughClsCNReturnsTheSampleRelations()
        {
            var ds = new ClsCN().RunProcReturn("Select top 10000 * from h_v_Gy_BaseDemoRelationList order by 关联基础资料代码", "h_v_Gy_BaseDemoRelationList");
            // Each row becomes "material/supplier"; for example, codes 01.001 and S01.001 give
            // "01.001/S01.001".
            var codes = ds.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r["物料代码"] + "/" + r["供方代码"]).ToList();
            Assert.Contains("01.001/S01.001", codes);
            Assert.Contains("02.001/S02.001", codes);
        }
    }
}

/*
 * Checks clsErrorLog.RemoveDuplicate on three rows, two of them identical: the result keeps two
 * rows, with bob's distinct row second.
 */
using System.Data;
using Xunit;

namespace SoldeVo.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void RemoveDuplicateKeepsOneOfEachRow()
        {
            DataTable table = new DataTable();
            table.Columns.Add("UserName");
            table.Columns.Add("dtDateTime");
            table.Rows.Add("ann", "20261201 100000");
            table.Rows.Add("ann", "20261201 100000");
            table.Rows.Add("bob", "20261201 100000");

            DataTable distinct = clsErrorLog.RemoveDuplicate(table);

            Assert.Equal(2, distinct.Rows.Count);
            Assert.Equal("bob", distinct.Rows[1]["UserName"]);
        }
    }
}

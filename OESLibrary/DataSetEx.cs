/*
 * Adds a row count and a row/column indexer, and both read only the first table of the data set.
 */
using System.Data;

namespace OESLibrary
{
    /// <summary>
    /// 带行数与单元格索引的数据集，按第一张表读取
    /// </summary>
    public class DataSetEx : DataSet
    {
        public int RowCount
        {
            get { return Tables.Count > 0 ? Tables[0].Rows.Count : 0; }
        }

        public object this[int row, string column]
        {
            get { return Tables[0].Rows[row][column]; }
        }
    }
}

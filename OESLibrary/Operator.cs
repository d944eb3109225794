/*
 * Loads one operator row by c_operid and keeps its id and name. When no row matches, the
 * constructor returns early and both properties stay null, so an unknown id shows up as null
 * properties rather than as an exception.
 */
using System.Data.SqlClient;

namespace OESLibrary
{
    /// <summary>
    /// 考生
    /// </summary>
    public class Operator
    {
        private string operid;
        private string name;

        public Operator(string operid)
        {
            DataSetEx ds = DbObject.GetDataSetEx("select * from t_operator where c_operid=@operid", new SqlParameter("@operid", operid));
            if (ds.RowCount < 1) return;
            this.operid = ds[0, "c_operid"].ToString();
            this.name = ds[0, "c_name"].ToString();
        }

        public string Operid
        {
            get { return operid; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}

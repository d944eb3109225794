/*
 * Builds an edit form at run time from an archive table's column list, with one input per column.
 * It fills the inputs from the keyed row, and on save it either inserts a new row or updates that
 * row. One index i ties together input i, DataTable column i, name _Columns[2i] and caption
 * _Columns[2i+1]. New rows are stamped with the current account and exam, and with the type column
 * when one is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 档案编辑窗口：每列一个标签与文本框，bit 列为复选框；无 id 时新增，否则修改
    /// </summary>
    public class FrmArchiveChange : FrmMethod
    {
        private string _Table;
        private string _KeyColumn;
        private string _CurrentID;
        private string _TypeColumn;
        private int _TypeValue;
        private string[] _Columns;
        /// <summary>
        /// Result of the constructor's query. Its column types choose each input kind and each save
        /// conversion, and its first row, if any, fills the inputs.
        /// </summary>
        private DataTable _Row;
        private List<Control> _Inputs = new List<Control>();
        private Button btnSave;
        private Button btnCancel;

        public FrmArchiveChange(string table, string key, string caption, string id, string typeColumn, int typeValue, params string[] columns)
        {
            try
            {
                _Table = table;
                _KeyColumn = key;
                _CurrentID = id;
                _TypeColumn = typeColumn;
                _TypeValue = typeValue;
                _Columns = columns;
                string cols = columns[0];
                // Takes the even indexes, which hold the column names; for example,
                // {"cCode","编码","cName","名称"} gives "cCode,cName".
                for (int i = 2; i < columns.Length; i += 2) cols += "," + columns[i];
                // 新增时查不到行，但仍可得到各列的类型
                _Row = DbObject.GetDataSetEx(string.Format("select {0} from {1} where {2}=@id", cols, table, key),
                    new SqlParameter("@id", string.IsNullOrEmpty(id) ? "0" : id)).Tables[0];
                InitializeComponent();
                Text = caption;
                // For a new record the query returns no rows, so this loop does nothing and the
                // inputs stay blank or unchecked.
                for (int i = 0; i < _Inputs.Count && _Row.Rows.Count > 0; i++)
                {
                    object value = _Row.Rows[0][i];
                    if (_Inputs[i] is CheckBox)
                        ((CheckBox)_Inputs[i]).Checked = value != DBNull.Value && Convert.ToBoolean(value);
                    else
                        _Inputs[i].Text = Convert.ToString(value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<SqlParameter> pars = new List<SqlParameter>();
                string names = string.Empty, values = string.Empty, sets = string.Empty;
                for (int i = 0; i < _Inputs.Count; i++)
                {
                    string col = _Columns[i * 2];
                    object value;
                    // Text for a non-string column is converted to that column's type, and an
                    // empty entry becomes DBNull. Text that cannot convert throws, so the error is
                    // shown and the form stays open.
                    if (_Inputs[i] is CheckBox)
                        value = ((CheckBox)_Inputs[i]).Checked;
                    else if (_Row.Columns[i].DataType == typeof(string))
                        value = _Inputs[i].Text.Trim();
                    else if (string.IsNullOrEmpty(_Inputs[i].Text.Trim()))
                        value = DBNull.Value;
                    else
                        value = Convert.ChangeType(_Inputs[i].Text.Trim(), _Row.Columns[i].DataType);
                    pars.Add(new SqlParameter("@p" + i, value));
                    names += col + ",";
                    values += "@p" + i + ",";
                    // One parameter list serves both statements: names and values build the
                    // INSERT, and sets builds the UPDATE. The trailing commas are absorbed by
                    // c_accid and @accid on insert and are trimmed on update.
                    sets += string.Format("{0}=@p{1},", col, i);
                }
                if (string.IsNullOrEmpty(_CurrentID))
                {
                    if (_TypeColumn != null)
                    {
                        names += _TypeColumn + ",";
                        values += "@type,";
                        pars.Add(new SqlParameter("@type", _TypeValue));
                    }
                    pars.Add(new SqlParameter("@accid", _CurrentAccountID));
                    pars.Add(new SqlParameter("@eid", _CurrentExamID));
                    // Example with table AccountProfile, columns cCode and cName and type column
                    // iType: "insert AccountProfile(cCode,cName,iType,c_accid,c_eid)
                    // values(@p0,@p1,@type,@accid,@eid)".
                    DbObject.ExecSql(string.Format("insert {0}({1}c_accid,c_eid) values({2}@accid,@eid)", _Table, names, values), pars.ToArray());
                }
                else
                {
                    pars.Add(new SqlParameter("@id", _CurrentID));
                    // 行已不存在时不关闭窗口，提示未保存
                    if (DbObject.ExecSql(string.Format("update {0} set {1} where {2}=@id", _Table, sets.TrimEnd(','), _KeyColumn), pars.ToArray()) < 1)
                        throw new ApplicationException("没有找到要修改的记录！");
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            int top = 20;
            for (int i = 0; i < _Row.Columns.Count; i++, top += 32)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(24, top + 4);
                label.Text = _Columns[i * 2 + 1] + "：";
                Controls.Add(label);

                Control input = _Row.Columns[i].DataType == typeof(bool) ? (Control)new CheckBox() : new TextBox();
                input.Location = new Point(130, top);
                input.Name = _Columns[i * 2];
                input.Size = new Size(200, 21);
                input.TabIndex = i;
                Controls.Add(input);
                _Inputs.Add(input);
            }

            btnSave = new Button();
            btnSave.Image = Properties.Resources.正确;
            btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            btnSave.Location = new Point(150, top + 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(80, 28);
            btnSave.Text = "确定";
            btnSave.Click += btnSave_Click;

            btnCancel = new Button();
            btnCancel.Image = Properties.Resources.错误;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(250, top + 12);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "放弃";
            btnCancel.Click += btnCancel_Click;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, top + 56);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmArchiveChange";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

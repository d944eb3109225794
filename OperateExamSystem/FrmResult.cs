/*
 * Shows the graded result of an exam. The constructor keeps the question list and exam info and
 * puts a waiting message in the title label. The Load handler does the work: it fills one grid row
 * per question and grades each answer against the exam ID. It then passes the correct count to
 * FinishExam and shows this score beside the best stored score for the logged-on operator and
 * section. Errors are reported in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    public partial class FrmResult : FrmMethod
    {
        private List<Questions> _Lst = null;
        private ExamInfo _Ei = null;

        public FrmResult(List<Questions> lst, ExamInfo ei)
        {
            try
            {
                InitializeComponent();
                this._Lst = lst;
                this._Ei = ei;
                lblSctName.Text = "正在进行评分，请稍等...";
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmResult_Load(object sender, EventArgs e)
        {
            try
            {
                // Showing the form and pumping messages lets the window with the waiting text
                // appear before the queries and grading run.
                this.Show();
                Application.DoEvents();
                lblSctName.Text = DbObject.ExecScalar(string.Format("select c_sctname from t_section where c_sctid={0}", _Ei.SectionID)).ToString();
                // Rows are created up front so row index ir lines up with list index ir.
                dgvQuestions.Rows.Add(_Lst.Count);
                int resultCount = 0;
                Exception gradeError = null;
                for (int ir = 0; ir < _Lst.Count; ir++)
                {
                    Questions qst = _Lst[ir];
                    try
                    {
                        this.dgvQuestions["c_sortid", ir].Value = qst.SortId;
                        this.dgvQuestions["c_text", ir].Value = qst.Text;
                        this.dgvQuestions["c_text", ir].ToolTipText = qst.Text;
                        //批改答案
                        bool b = qst.IsDoneCorrectly(_Ei.ExamID);
                        // The image column shows a tick or cross resource per row; the count only
                        // rises for correct answers.
                        dgvQuestions["c_result", ir].Value = b ? Properties.Resources.YES : Properties.Resources.NO;
                        if (b) resultCount++;
                    }
                    catch (Exception ex)
                    {
                        // Any exception while filling or grading a row marks that question wrong
                        // and leaves it out of the count; the error is kept for after the loop.
                        dgvQuestions["c_result", ir].Value = Properties.Resources.NO;
                        gradeError = ex;
                    }
                }
                // A question that could not be graded leaves the exam unfinished, so no lowered
                // score is recorded; the error is shown instead.
                if (gradeError != null) throw gradeError;
                _Ei.FinishExam(resultCount);
                // For example, 12 correct out of 15 questions gives "12/15".
                string result = string.Format("{0}/{1}", resultCount, _Lst.Count);
                lblResult.Text = result;
                // Shows the highest c_result stored for this operator and section, over the
                // current list's question count.
                lblBestResultEver.Text = string.Format("{0}/{1}", DbObject.ExecScalar(string.Format("select max(c_result) from t_exam where c_operid={0} and c_sctid={1}", getLogonOperator().Operid, _Ei.SectionID)), _Lst.Count);
                dgvQuestions.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

/*
 * Starts an exam from the command line. StartExam creates the exam and fills FrmMethod's static
 * current-exam fields. FrmMain then runs, and once it closes, FrmResult runs for that section's
 * questions.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    public static class Program
    {
        /// <summary>
        /// OperateExamSystem.exe 考生编号 章节编号
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both arguments are required; with fewer than two, indexing args throws before any
            // window opens.
            ExamInfo ei = StartExam(args[0], args[1]);
            Application.Run(new FrmMain());
            // 主窗口关闭后评分并显示成绩
            Application.Run(new FrmResult(Questions.GetSectionQuestions(ei.SectionID), ei));
        }

        /// <summary>
        /// 为考生新建本章节的考试，并设置各窗体共用的当前考试信息
        /// </summary>
        public static ExamInfo StartExam(string operid, string sectionid)
        {
            Operator oper = new Operator(operid);
            ExamInfo ei = ExamInfo.CreateNewExamInfomation(operid, sectionid);
            FrmMethod._CurrentExamID = ei.ExamID;
            FrmMethod._CurrentUserName = oper.Name;
            // The account id is read from the section's t_section row; a null ExecScalar result
            // would fail at ToString.
            FrmMethod._CurrentAccountID = DbObject.ExecScalar("select c_accid from t_section where c_sctid=@sctid", new SqlParameter("@sctid", sectionid)).ToString();
            FrmMethod._OperDate = DbObject.GetDateTime();
            new FrmMethod().setLogonOperator(oper);
            return ei;
        }
    }
}

/*
 * Submission status of an exam record, stored as 0 for not submitted and 1 for submitted.
 */
namespace OESLibrary
{
    public enum ExamInfoStatus
    {
        未交卷 = 0,
        已交卷 = 1
    }
}

/*
 * Holds one process-wide integer flag shared through a static field.
 */
using OESLibrary;


namespace OperateExamSystem
{
    class OverAllClass
    {
        public static int TSFlag;
    }
}

// Stand-in for the suite's batch processing module: the process log that a failed run writes to
// (table CORE_BATCHPROCESSING.PROCESSLOG).
using System;
using System.Runtime.Serialization;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.BatchProcessing
{
    public enum UserExceptionProcessType
    {
        Undefined = 0,
        Correspondence = 1
    }

    /// <summary>One row of the batch process log.</summary>
    public interface IBatchProcessingLog : IComponent
    {
        UserExceptionProcessType ProcessType { get; set; }
        string ErrorMessage { get; set; }
        string ObjectName { get; set; }
        int Schedule { get; set; }
        int Process { get; set; }
    }

    [Serializable]
    public class BatchProcessingLog : StubComponent<BatchProcessingLog.LogData>, IBatchProcessingLog
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Core_BatchProcessing", "PROCESSLOG", "Core.BatchProcessing", "BatchProcessingLog", "PROCESSLOGKEY",
            "PROCESSTYPE:I", "ERRORMESSAGE:N", "OBJECTNAME:V", "SCHEDULEKEY:I", "PROCESSKEY:I", "ADDBY:V", "ADDDTTM:T");

        public BatchProcessingLog() : base(m_oTable) { }

        public UserExceptionProcessType ProcessType { get { return (UserExceptionProcessType)Data.PROCESSTYPE; } set { Data.PROCESSTYPE = (int)value; } }
        public string ErrorMessage { get { return Data.ERRORMESSAGE; } set { Data.ERRORMESSAGE = value; } }
        public string ObjectName { get { return Data.OBJECTNAME; } set { Data.OBJECTNAME = value; } }
        public int Schedule { get { return Data.SCHEDULEKEY; } set { Data.SCHEDULEKEY = value; } }
        public int Process { get { return Data.PROCESSKEY; } set { Data.PROCESSKEY = value; } }

        [Serializable]
        public class LogData : StubData<LogData>
        {
            public int PROCESSLOGKEY;
            public int PROCESSTYPE;
            public string ERRORMESSAGE = "";
            public string OBJECTNAME = "";
            public int SCHEDULEKEY;
            public int PROCESSKEY;
            public string ADDBY = "";
            public DateTime ADDDTTM;
        }
    }
}

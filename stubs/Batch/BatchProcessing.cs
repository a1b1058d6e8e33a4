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
    public class BatchProcessingLog : Component, IBatchProcessingLog
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Core_BatchProcessing", "PROCESSLOG", "Core.BatchProcessing", "BatchProcessingLog", "PROCESSLOGKEY",
            "PROCESSTYPE:I", "ERRORMESSAGE:N", "OBJECTNAME:V", "SCHEDULEKEY:I", "PROCESSKEY:I", "ADDBY:V", "ADDDTTM:T");
        private readonly LogData m_oData = new LogData();

        public BatchProcessingLog()
        {
            m_sTableName = m_oTable.Name;
            KeyColumns.Add(new DBRef(m_sTableName, "PROCESSLOGKEY"));
        }

        public override IComponentData UnderlyingDataStore { get { return m_oData; } }

        protected override Result GetTheSchemaTable(out SchemaTable oTable)
        {
            oTable = m_oTable;
            return Result.Success;
        }

        public static Result GetSchemaTable(out SchemaTable oTable)
        {
            oTable = m_oTable;
            return Result.Success;
        }

        public UserExceptionProcessType ProcessType { get { return (UserExceptionProcessType)m_oData.PROCESSTYPE; } set { m_oData.PROCESSTYPE = (int)value; } }
        public string ErrorMessage { get { return m_oData.ERRORMESSAGE; } set { m_oData.ERRORMESSAGE = value; } }
        public string ObjectName { get { return m_oData.OBJECTNAME; } set { m_oData.OBJECTNAME = value; } }
        public int Schedule { get { return m_oData.SCHEDULEKEY; } set { m_oData.SCHEDULEKEY = value; } }
        public int Process { get { return m_oData.PROCESSKEY; } set { m_oData.PROCESSKEY = value; } }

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

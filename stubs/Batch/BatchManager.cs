// Stand-in for the suite's batch manager: the task a runner is started with, its schedule and
// condition, and the summary log of a run.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Welririx.Core.BatchManager.BatchTasks
{
    /// <summary>A component the batch manager runs as a task.</summary>
    public interface ITaskRunner
    {
        Result Run(IWelririxBatchTask p_TaskRunner);
        Result Halt(IWelririxBatchTask p_TaskRunner);
        Result TimeExpired(IWelririxBatchTask task);
    }

    /// <summary>The running task, as the runner sees it.</summary>
    public interface IWelririxBatchTask
    {
        BatchSchedule Schedule { get; }
    }

    /// <summary>A task's schedule: its key and the task it runs.</summary>
    public class BatchSchedule
    {
        public int ScheduleKey { get; set; }
        public BatchTask Task { get; set; }
    }

    /// <summary>A batch task; its condition is kept as XML, as the batch manager stores it.</summary>
    public class BatchTask
    {
        public string ConditionXml { get; set; }

        public void SetCondition<T>(T p_oCondition)
        {
            StringWriter l_oWriter = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(l_oWriter, p_oCondition);
            ConditionXml = l_oWriter.ToString();
        }

        /// <summary>The condition read back as T; a new T when none is set.</summary>
        public T GetCondition<T>() where T : new()
        {
            if (string.IsNullOrEmpty(ConditionXml)) return new T();
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(ConditionXml));
        }
    }

    /// <summary>The task the batch manager hands a runner.</summary>
    public class WelririxBatchTask : IWelririxBatchTask
    {
        public WelririxBatchTask(BatchSchedule p_oSchedule)
        {
            Schedule = p_oSchedule;
        }

        public BatchSchedule Schedule { get; private set; }
    }
}

namespace Welririx.Core.BatchManager.Logging
{
    /// <summary>The summary lines of the current run: label and value.</summary>
    public static class BatchManagerLog
    {
        private static readonly List<KeyValuePair<string, string>> m_lSummary = new List<KeyValuePair<string, string>>();

        public static IList<KeyValuePair<string, string>> Summary { get { return m_lSummary.AsReadOnly(); } }

        public static void LogSummary(string p_sLabel, string p_sValue)
        {
            m_lSummary.Add(new KeyValuePair<string, string>(p_sLabel, p_sValue));
        }
    }
}

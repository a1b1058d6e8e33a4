// Stand-in for the suite's framework: the Result that every component call returns.
using System;
using System.Collections.Generic;
using System.Text;

namespace Welririx.Core
{
    /// <summary>
    /// Severity of one condition of a Result; ERROR and CRITICAL are the older spellings.
    /// </summary>
    [Flags]
    public enum ResultSeverity
    {
        Success = 0,
        Debug = 1,
        Log = 2,
        Information = 4,
        Caution = 8,
        Warning = 16,
        Error = 32,
        Critical = 64,
        ERROR = Error,
        CRITICAL = Critical
    }

    /// <summary>
    /// One condition held by a Result.
    /// </summary>
    [Serializable]
    public class ResultCondition
    {
        public long Code { get; internal set; }
        public ResultSeverity Severity { get; internal set; }
        public string Message { get; internal set; }
        public Exception Exception { get; internal set; }
        public object Source { get; internal set; }
    }

    /// <summary>
    /// Accumulates the conditions of an operation; it has failed once any condition is an error.
    /// </summary>
    [Serializable]
    public class Result
    {
        /// <summary>Code of the condition that a load adds when it finds no row.</summary>
        public const long NODATAFOUND = 100L;

        private readonly List<ResultCondition> m_lConditions = new List<ResultCondition>();

        private Result() { }

        public Result(long p_lCode, ResultSeverity p_enSeverity, string p_sMessage)
            : this(null, p_lCode, p_enSeverity, p_sMessage, null) { }

        public Result(long p_lCode, ResultSeverity p_enSeverity, string p_sMessage, Exception p_oException)
            : this(null, p_lCode, p_enSeverity, p_sMessage, p_oException) { }

        public Result(long p_lCode, ResultSeverity p_enSeverity, Exception p_oException)
            : this(null, p_lCode, p_enSeverity, p_oException == null ? string.Empty : p_oException.Message, p_oException) { }

        public Result(object p_oSource, long p_lCode, ResultSeverity p_enSeverity, string p_sMessage)
            : this(p_oSource, p_lCode, p_enSeverity, p_sMessage, null) { }

        public Result(object p_oSource, long p_lCode, ResultSeverity p_enSeverity, string p_sMessage, Exception p_oException)
        {
            m_lConditions.Add(new ResultCondition { Source = p_oSource, Code = p_lCode, Severity = p_enSeverity, Message = p_sMessage ?? string.Empty, Exception = p_oException });
        }

        /// <summary>A new Result with no condition.</summary>
        public static Result Success { get { return new Result(); } }

        /// <summary>A success that tells a load found no row.</summary>
        public static Result NoDataFound(string p_sMessage)
        {
            return new Result(NODATAFOUND, ResultSeverity.Information, p_sMessage);
        }

        /// <summary>The i-th condition; an empty success condition past the end.</summary>
        public ResultCondition this[int p_iIndex]
        {
            get { return p_iIndex < m_lConditions.Count ? m_lConditions[p_iIndex] : new ResultCondition { Message = string.Empty }; }
        }

        public ResultSeverity Severity
        {
            get
            {
                ResultSeverity l_enSeverity = ResultSeverity.Success;
                foreach (ResultCondition l_oCondition in m_lConditions)
                {
                    if (l_oCondition.Severity > l_enSeverity) l_enSeverity = l_oCondition.Severity;
                }
                return l_enSeverity;
            }
        }

        public bool IsSuccess { get { return Severity < ResultSeverity.Error; } }

        public bool HasFailed { get { return !IsSuccess; } }

        public bool IsNoDataFound { get { return m_lConditions.Exists(c => c.Code == NODATAFOUND && c.Severity == ResultSeverity.Information); } }

        /// <summary>The messages of all conditions, one sentence each.</summary>
        public string Description { get { return ToString(ResultSeverity.Success); } }

        /// <summary>The message of the most severe condition.</summary>
        public string Message
        {
            get
            {
                ResultCondition l_oWorst = null;
                foreach (ResultCondition l_oCondition in m_lConditions)
                {
                    if (l_oWorst == null || l_oCondition.Severity > l_oWorst.Severity) l_oWorst = l_oCondition;
                }
                return l_oWorst == null ? string.Empty : l_oWorst.Message;
            }
        }

        /// <summary>The first exception held by a condition.</summary>
        public Exception Exception
        {
            get
            {
                ResultCondition l_oCondition = m_lConditions.Find(c => c.Exception != null);
                return l_oCondition == null ? null : l_oCondition.Exception;
            }
        }

        /// <summary>A Result holding the conditions of both.</summary>
        public Result Add(Result p_oOther)
        {
            Result l_oResult = new Result();
            l_oResult.m_lConditions.AddRange(m_lConditions);
            if (p_oOther != null) l_oResult.m_lConditions.AddRange(p_oOther.m_lConditions);
            return l_oResult;
        }

        public static Result operator +(Result p_oLeft, Result p_oRight)
        {
            return (p_oLeft ?? Success).Add(p_oRight);
        }

        /// <summary>Throws when the Result has failed.</summary>
        public void Assert()
        {
            if (HasFailed) throw new InvalidOperationException(Description, Exception);
        }

        /// <summary>The conditions' codes and messages, leaving out the severities named.</summary>
        public string ToString(ResultSeverity p_enIgnore)
        {
            StringBuilder l_sbText = new StringBuilder();
            foreach (ResultCondition l_oCondition in m_lConditions)
            {
                if (l_oCondition.Severity != ResultSeverity.Success && (l_oCondition.Severity & p_enIgnore) != 0) continue;
                if (l_sbText.Length > 0) l_sbText.Append(' ');
                l_sbText.Append('[').Append(l_oCondition.Code).Append("] ").Append(l_oCondition.Message.Trim());
                if (l_oCondition.Exception != null) l_sbText.Append(" (").Append(l_oCondition.Exception.Message).Append(')');
            }
            return l_sbText.ToString();
        }

        public override string ToString()
        {
            return Severity + ": " + Description;
        }
    }

    /// <summary>
    /// Result codes of the framework's resource strings.
    /// </summary>
    public static class SystemUtilsLocalString
    {
        /// <summary>A value of the wrong type for a column.</summary>
        public const long Correspondence_1_ErrorInvalidValue = 28011L;
        public const long Correspondence_2_ErrorInvalidValue = 28011L;
    }

    /// <summary>
    /// Conversions between database values and the types the components hold.
    /// </summary>
    public static class Converter
    {
        public static string CastToString(object p_oValue)
        {
            return p_oValue == null || p_oValue == DBNull.Value ? string.Empty : Convert.ToString(p_oValue);
        }

        public static int CastToInt(object p_oValue)
        {
            if (p_oValue == null || p_oValue == DBNull.Value) return 0;
            int l_iValue;
            if (p_oValue is string) return int.TryParse((string)p_oValue, out l_iValue) ? l_iValue : 0;
            return Convert.ToInt32(p_oValue);
        }

        public static string ResultToString(Result p_oResult)
        {
            return p_oResult == null ? string.Empty : p_oResult.ToString(ResultSeverity.Success);
        }

        /// <summary>The Result as text without the conditions of the severities named.</summary>
        public static string ResultToString(Result p_oResult, ResultSeverity p_enIgnore)
        {
            return p_oResult == null ? string.Empty : p_oResult.ToString(p_enIgnore);
        }
    }
}

// Stand-in for the suite's framework: the insert builder that writes many rows of a component's
// table in one Execute.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welririx.Core.Business;

namespace Welririx.Core.Data.StmtHandler.SqlBuilder
{
    /// <summary>Tells which associated items failed after an Execute.</summary>
    public class SqlBuilderExecutionEventArgs : EventArgs
    {
        private readonly List<object> m_lFailures;

        internal SqlBuilderExecutionEventArgs(List<object> p_lFailures)
        {
            m_lFailures = p_lFailures;
        }

        public IEnumerable<T> GetResultFailures<T>()
        {
            return m_lFailures.OfType<T>();
        }
    }

    /// <summary>Collects rows of column values, each associated with an item, and inserts them.</summary>
    public interface ITableInfoSqlBuilder
    {
        event EventHandler<SqlBuilderExecutionEventArgs> AfterExecution;
        ITableInfoSqlBuilder AssociateWith(object p_oItem);
        ITableInfoSqlBuilder SetValueFor(string p_sColumn, object p_oValue, Type p_oType);
        Result Execute(bool p_bStopOnFailure, ref int p_iAffectedRecords);
        void ClearValues();
    }

    public class SqlBuilderFactory
    {
        private readonly CDBProvider m_oProvider;

        internal SqlBuilderFactory(CDBProvider p_oProvider)
        {
            m_oProvider = p_oProvider;
        }

        /// <summary>An insert builder for the table of the component that implements T.</summary>
        public ITableInfoSqlBuilder CreateInsertBuilder<T>() where T : class
        {
            BusinessObject l_oComponent = ServerApplication.NewComponent<T>() as BusinessObject;
            if (l_oComponent == null) throw new ArgumentException("No component implements " + typeof(T).FullName);
            return new InsertBuilder(m_oProvider, l_oComponent.Schema);
        }

        private class InsertBuilder : ITableInfoSqlBuilder
        {
            private readonly CDBProvider m_oProvider;
            private readonly SchemaTable m_oTable;
            private readonly List<KeyValuePair<object, Dictionary<string, object>>> m_lRows = new List<KeyValuePair<object, Dictionary<string, object>>>();

            public InsertBuilder(CDBProvider p_oProvider, SchemaTable p_oTable)
            {
                m_oProvider = p_oProvider;
                m_oTable = p_oTable;
            }

            public event EventHandler<SqlBuilderExecutionEventArgs> AfterExecution;

            public ITableInfoSqlBuilder AssociateWith(object p_oItem)
            {
                m_lRows.Add(new KeyValuePair<object, Dictionary<string, object>>(p_oItem, new Dictionary<string, object>()));
                return this;
            }

            public ITableInfoSqlBuilder SetValueFor(string p_sColumn, object p_oValue, Type p_oType)
            {
                if (m_lRows.Count == 0) AssociateWith(null);
                m_lRows[m_lRows.Count - 1].Value[p_sColumn] = p_oValue;
                return this;
            }

            /// <summary>Inserts every row; a failed row is reported and, unless told to stop, the rest go on.</summary>
            public Result Execute(bool p_bStopOnFailure, ref int p_iAffectedRecords)
            {
                Result l_oResult = Result.Success;
                List<object> l_lFailures = new List<object>();
                foreach (KeyValuePair<object, Dictionary<string, object>> l_oRow in m_lRows)
                {
                    DBParameterCollection l_colParameters = new DBParameterCollection();
                    List<string> l_lValues = l_oRow.Value.Values.Select(v => l_colParameters.AddValue(v)).ToList();
                    string l_sSql = "INSERT INTO " + m_oTable.QualifiedName + " (" + string.Join(", ", l_oRow.Value.Keys) + ") VALUES (" + string.Join(", ", l_lValues) + ")";
                    Result l_oRowResult = DataServices.ExecSQLNonSelect(m_oProvider, l_sSql, l_colParameters);
                    l_oResult += l_oRowResult;
                    if (l_oRowResult.IsSuccess)
                    {
                        p_iAffectedRecords++;
                    }
                    else
                    {
                        l_lFailures.Add(l_oRow.Key);
                        if (p_bStopOnFailure) break;
                    }
                }
                EventHandler<SqlBuilderExecutionEventArgs> l_oHandler = AfterExecution;
                if (l_oHandler != null) l_oHandler(this, new SqlBuilderExecutionEventArgs(l_lFailures));
                return l_oResult;
            }

            public void ClearValues()
            {
                m_lRows.Clear();
            }
        }
    }
}

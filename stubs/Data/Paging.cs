// Stand-in for the suite's framework: schemas built from CommonIDs, the data source that selects
// from them, and the pagers that hold the selected rows.
using System;
using System.Collections.Generic;
using System.Data;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Data
{
    /// <summary>The tables a data source selects from.</summary>
    public class CDBSchema
    {
        public List<SchemaTable> Tables = new List<SchemaTable>();
    }

    /// <summary>Builds a CDBSchema from tables named by product family and CommonID.</summary>
    public class SchemaLoader
    {
        private readonly CDBProvider m_oProvider;

        public SchemaLoader(CDBProvider p_oProvider)
        {
            m_oProvider = p_oProvider;
        }

        public Result AddToSchemaByCommonID(string p_sProductFamily, string p_sCommonID, ref CDBSchema p_oSchema)
        {
            SchemaTable l_oTable = SchemaRegistry.Find(p_sProductFamily, p_sCommonID);
            if (l_oTable == null) return new Result(2L, ResultSeverity.Error, "No table " + p_sProductFamily + "." + p_sCommonID + ".");
            if (p_oSchema == null) p_oSchema = new CDBSchema();
            p_oSchema.Tables.Add(l_oTable);
            return Result.Success;
        }
    }

    /// <summary>Selects rows from the tables of a schema.</summary>
    public class DataSource
    {
        private CDBSchema m_oSchema;
        private CDBProvider m_oProvider;

        public Result Init(CDBSchema p_oSchema, CDBProvider p_oProvider)
        {
            if (p_oSchema == null || p_oSchema.Tables.Count == 0) return new Result(2L, ResultSeverity.Error, "The data source has no schema.");
            m_oSchema = p_oSchema;
            m_oProvider = p_oProvider;
            return Result.Success;
        }

        /// <summary>
        /// The rows of the tables that the marrying operatives name, matching the where criteria,
        /// as the pager's first table.
        /// </summary>
        public Result Select_AsSingleTable(DBOperativeCollection p_colMarrying, DBOperativeCollection p_colWhere, ref DataSetPager p_oPager)
        {
            List<string> l_lTables = new List<string>();
            foreach (DBOperative l_oOperative in p_colMarrying)
            {
                IDOperativeByCommonID l_oByCommonID = l_oOperative as IDOperativeByCommonID;
                SchemaTable l_oTable = l_oByCommonID == null ? null : l_oByCommonID.Table;
                if (l_oTable != null && m_oSchema.Tables.Contains(l_oTable)) l_lTables.Add(l_oTable.QualifiedName);
            }
            if (l_lTables.Count == 0) return new Result(2L, ResultSeverity.Error, "No table to select from.");
            DBParameterCollection l_colParameters = new DBParameterCollection();
            string l_sWhere = p_colWhere == null ? string.Empty : p_colWhere.ToSql(l_colParameters);
            string l_sSql = "SELECT * FROM " + string.Join(", ", l_lTables) + (l_sWhere.Length > 0 ? " WHERE " + l_sWhere : string.Empty);
            DataSet l_dsRows = new DataSet();
            Result l_oResult = DataServices.ExecSQL(m_oProvider, l_sSql, l_colParameters, ref l_dsRows);
            if (l_oResult.IsSuccess)
            {
                if (p_oPager == null) p_oPager = new DataSetPager();
                p_oPager.Tables[0] = new DataTablePager(l_dsRows.Tables[0]);
            }
            return l_oResult;
        }
    }
}

namespace Welririx.Core.Data.Paging
{
    /// <summary>A table of selected rows.</summary>
    public class DataTablePager : DataTable
    {
        public DataTablePager() { }

        public DataTablePager(DataTable p_dtRows)
        {
            Merge(p_dtRows);
        }
    }

    /// <summary>The pages of a selection; it starts with one empty table.</summary>
    public class DataSetPager
    {
        public DataSetPager()
        {
            Tables = new List<DataTablePager> { new DataTablePager() };
        }

        public List<DataTablePager> Tables { get; private set; }
    }
}

// Stand-in for the suite's framework: the table metadata that the generated Base classes declare.
using System;
using System.Collections.Generic;

namespace Welririx.Core.Data
{
    public enum TableType { Table, INFORMATION, Custom }

    /// <summary>
    /// One column of a SchemaTable. DataType: I int, V varchar(Length), T datetime, N longtext.
    /// </summary>
    [Serializable]
    public class SchemaColumn
    {
        public string Name;
        public string CommonID;
        public string DataType;
        public SchemaTable ParentObject;
        public int Length;
        public int UseSearchOrder;
        public int ShowSearchOrder;
        public string DefaultValue;
        public bool HasCheckConstraint;
        public string FKey;
        public string FKeyAsCommonID;
        public string FKeyColName;
        public string Key;
        public string RefTable;
    }

    /// <summary>
    /// A database table: its owner (the database), its columns and the names that find it.
    /// </summary>
    [Serializable]
    public class SchemaTable
    {
        public string Name;
        public string Owner;
        public string CommonID;
        public string ProductFamily;
        public bool HasNullRec;
        public string Moniker;
        public TableType TableType;
        public Dictionary<string, SchemaColumn> Columns = new Dictionary<string, SchemaColumn>(StringComparer.OrdinalIgnoreCase);
        public List<string> PrimaryKeyColl = new List<string>();
        public List<string> UniqueConstraintColl = new List<string>();

        /// <summary>Owner.Name, as SQL names the table.</summary>
        public string QualifiedName { get { return Owner + "." + Name; } }

        /// <summary>The first primary key column.</summary>
        public string KeyColumn { get { return PrimaryKeyColl.Count > 0 ? PrimaryKeyColl[0] : null; } }

        /// <summary>The column whose CommonID is given, or null.</summary>
        public SchemaColumn GetColumnByCommonID(string p_sCommonID)
        {
            foreach (SchemaColumn l_oColumn in Columns.Values)
            {
                if (string.Equals(l_oColumn.CommonID, p_sCommonID, StringComparison.OrdinalIgnoreCase)) return l_oColumn;
            }
            return null;
        }
    }

    /// <summary>A column of a table, by table and column name.</summary>
    [Serializable]
    public class DBRef
    {
        public DBRef(string p_sTable, string p_sColumn)
        {
            Table = p_sTable;
            Column = p_sColumn;
        }

        public string Table { get; private set; }
        public string Column { get; private set; }
    }

    /// <summary>The link from a column of this table to the key column of its parent table.</summary>
    [Serializable]
    public class DBParentLinkage
    {
        public DBParentLinkage(string p_sColumn, string p_sParentColumn, string p_sParentTable)
        {
            Column = p_sColumn;
            ParentColumn = p_sParentColumn;
            ParentTable = p_sParentTable;
        }

        public string Column { get; private set; }
        public string ParentColumn { get; private set; }
        public string ParentTable { get; private set; }
    }

    /// <summary>A foreign key relation between two tables.</summary>
    [Serializable]
    public class CRelation
    {
        public string Name { get; set; }
        public string FromProdFamAndTable { get; set; }
        public string FromKey { get; set; }
        public string ToProdFamAndTable { get; set; }
        public string ToKey { get; set; }
        public string CommonID { get; set; }
    }

    /// <summary>Foreign key relations by name.</summary>
    [Serializable]
    public class RelationPool : Dictionary<string, CRelation>
    {
    }
}

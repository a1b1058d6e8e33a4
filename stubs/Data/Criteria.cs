// Stand-in for the suite's framework: criteria named by CommonID ("Table.Column") that become a
// parameterised WHERE clause, and the registry that finds a SchemaTable by product family and CommonID.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace Welririx.Core.Data
{
    public enum ComparisonOperator { EQ, Equal, NotEqual, LessOrEqual }

    public enum Concatinator { And, OR }

    /// <summary>One part of a WHERE clause.</summary>
    public abstract class DBOperative
    {
        /// <summary>How this part joins the parts before it.</summary>
        public Concatinator Concatinator { get; protected set; }

        /// <summary>The SQL of this part, its values added as parameters; null when it adds no condition.</summary>
        internal abstract string ToSql(DBParameterCollection p_colParameters);
    }

    /// <summary>A condition on a column named "Table.Column" by CommonIDs, or (no column) a table to select from.</summary>
    public class IDOperativeByCommonID : DBOperative
    {
        public IDOperativeByCommonID(string p_sProductFamily, string p_sCommonID)
            : this(p_sProductFamily, p_sCommonID, ComparisonOperator.EQ, null) { }

        public IDOperativeByCommonID(string p_sProductFamily, string p_sCommonID, ComparisonOperator p_enOperator, object p_oValue)
        {
            ProductFamily = p_sProductFamily;
            CommonID = p_sCommonID;
            Operator = p_enOperator;
            Value = p_oValue;
            Concatinator = Concatinator.And;
        }

        public string ProductFamily { get; private set; }
        public string CommonID { get; private set; }
        public ComparisonOperator Operator { get; private set; }
        public object Value { get; private set; }

        /// <summary>The table that the CommonID names.</summary>
        public SchemaTable Table
        {
            get { return SchemaRegistry.Find(ProductFamily, CommonID.Split('.')[0]); }
        }

        internal override string ToSql(DBParameterCollection p_colParameters)
        {
            string[] l_arParts = CommonID.Split('.');
            if (l_arParts.Length < 2) return null;
            SchemaTable l_oTable = Table;
            SchemaColumn l_oColumn = l_oTable == null ? null : l_oTable.GetColumnByCommonID(l_arParts[1]);
            if (l_oColumn == null) throw new ArgumentException("Unknown CommonID " + ProductFamily + "." + CommonID);
            string l_sOperator;
            switch (Operator)
            {
                case ComparisonOperator.NotEqual: l_sOperator = "<>"; break;
                case ComparisonOperator.LessOrEqual: l_sOperator = "<="; break;
                default: l_sOperator = "="; break;
            }
            return l_oTable.QualifiedName + "." + l_oColumn.Name + " " + l_sOperator + " " + p_colParameters.AddValue(Value);
        }
    }

    /// <summary>A condition on a column of the table being loaded, by column name.</summary>
    public class DBOperativeByColumn : DBOperative
    {
        public DBOperativeByColumn(string p_sQualifiedColumn, object p_oValue)
        {
            QualifiedColumn = p_sQualifiedColumn;
            Value = p_oValue;
            Concatinator = Concatinator.And;
        }

        public string QualifiedColumn { get; private set; }
        public object Value { get; private set; }

        internal override string ToSql(DBParameterCollection p_colParameters)
        {
            return QualifiedColumn + " = " + p_colParameters.AddValue(Value);
        }
    }

    /// <summary>A group of conditions joined by their own concatenator, joined to the rest by another.</summary>
    public class IDOpNestCollection : DBOperative
    {
        private readonly DBOperativeCollection m_colInner;
        private readonly Concatinator m_enInner;

        public IDOpNestCollection(DBOperativeCollection p_colInner, Concatinator p_enInner, Concatinator p_enOuter)
        {
            m_colInner = p_colInner;
            m_enInner = p_enInner;
            Concatinator = p_enOuter;
        }

        internal override string ToSql(DBParameterCollection p_colParameters)
        {
            string l_sInner = m_colInner.ToSql(p_colParameters, m_enInner);
            return l_sInner.Length == 0 ? null : "(" + l_sInner + ")";
        }
    }

    /// <summary>The conditions of a WHERE clause, in order.</summary>
    public class DBOperativeCollection : List<DBOperative>
    {
        /// <summary>The WHERE clause without the keyword, each part joined by its own concatenator.</summary>
        public string ToSql(DBParameterCollection p_colParameters)
        {
            return ToSql(p_colParameters, null);
        }

        internal string ToSql(DBParameterCollection p_colParameters, Concatinator? p_enJoin)
        {
            StringBuilder l_sbSql = new StringBuilder();
            foreach (DBOperative l_oOperative in this)
            {
                string l_sPart = l_oOperative.ToSql(p_colParameters);
                if (l_sPart == null) continue;
                if (l_sbSql.Length > 0)
                {
                    l_sbSql.Append((p_enJoin ?? l_oOperative.Concatinator) == Concatinator.OR ? " OR " : " AND ");
                }
                l_sbSql.Append(l_sPart);
            }
            return l_sbSql.ToString();
        }
    }

    /// <summary>
    /// Finds the SchemaTable of a product family and CommonID among the generated Base classes
    /// (their static GetSchemaTable) of the loaded assemblies.
    /// </summary>
    public static class SchemaRegistry
    {
        private static readonly Dictionary<string, SchemaTable> m_dicTables = new Dictionary<string, SchemaTable>(StringComparer.OrdinalIgnoreCase);

        public static SchemaTable Find(string p_sProductFamily, string p_sCommonID)
        {
            string l_sKey = p_sProductFamily + "." + p_sCommonID;
            lock (m_dicTables)
            {
                SchemaTable l_oTable;
                if (m_dicTables.TryGetValue(l_sKey, out l_oTable)) return l_oTable;
                foreach (Type l_oType in ServerApplication.ComponentTypes())
                {
                    MethodInfo l_oMethod = l_oType.GetMethod("GetSchemaTable", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    if (l_oMethod == null || l_oMethod.GetParameters().Length != 1) continue;
                    object[] l_arArgs = new object[1];
                    l_oMethod.Invoke(null, l_arArgs);
                    SchemaTable l_oFound = l_arArgs[0] as SchemaTable;
                    if (l_oFound != null && string.Equals(l_oFound.ProductFamily, p_sProductFamily, StringComparison.OrdinalIgnoreCase) && string.Equals(l_oFound.CommonID, p_sCommonID, StringComparison.OrdinalIgnoreCase))
                    {
                        m_dicTables[l_sKey] = l_oFound;
                        return l_oFound;
                    }
                }
                return null;
            }
        }
    }
}

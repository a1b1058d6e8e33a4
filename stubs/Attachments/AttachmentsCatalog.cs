// Stand-in for the suite's Attachments module: the attachments catalog a process setup refers to
// (table CORE_ATTACHMENTS.ATTCHMTCAT).
using System;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.Attachments
{
    public static class AttachmentsCatalogMessages
    {
        /// <summary>GetChild's code when it has just created the child.</summary>
        public const long NOTREGISTEREDINMETASTORE = BusinessObject.NOTREGISTEREDINMETASTORE;
    }

    public interface IAttachmentsCatalog : IComponent
    {
        int AttachmentsCatalogKey { get; set; }
    }

    [Serializable]
    public class AttachmentsCatalog : Component, IAttachmentsCatalog
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Core_Attachments", "ATTCHMTCAT", "Core.Attachments", "AttachmentsCatalog", "ATTCHMTCATKEY", "NAME:V");
        private readonly CatalogData m_oData = new CatalogData();

        public AttachmentsCatalog()
        {
            m_sTableName = m_oTable.Name;
            KeyColumns.Add(new DBRef(m_sTableName, "ATTCHMTCATKEY"));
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

        public int AttachmentsCatalogKey
        {
            get { return m_oData.ATTCHMTCATKEY; }
            set
            {
                if (m_oData.ATTCHMTCATKEY != value) IsLoaded = false;
                m_oData.ATTCHMTCATKEY = value;
            }
        }

        [Serializable]
        public class CatalogData : StubData<CatalogData>
        {
            public int ATTCHMTCATKEY;
            public string NAME = "";
        }
    }
}

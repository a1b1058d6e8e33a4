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
    public class AttachmentsCatalog : StubComponent<AttachmentsCatalog.CatalogData>, IAttachmentsCatalog
    {
        private static readonly SchemaTable m_oTable = StubSchema.Table("Core_Attachments", "ATTCHMTCAT", "Core.Attachments", "AttachmentsCatalog", "ATTCHMTCATKEY", "NAME:V");

        public AttachmentsCatalog() : base(m_oTable) { }

        public int AttachmentsCatalogKey { get { return Key; } set { Key = value; } }

        [Serializable]
        public class CatalogData : StubData<CatalogData>
        {
            public int ATTCHMTCATKEY;
            public string NAME = "";
        }
    }
}

using System;
using System.Data;
using System.IO;
using Welririx.Core.Business;

namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// The columns of a Correspondence (table CORR).
    /// </summary>
    public interface ICorrespondenceBase : IComponent
    {
        ICorrespondenceDetailCollection CorrespondenceDetails { get; }
        string CorrespondenceFilePath { get; set; }
        int CorrespondenceKey { get; set; }
        ICorrespondenceSchedule CorrespondenceSchedule { get; set; }
        string CorrespondenceText { get; set; }
        string CorrespondenceXml { get; set; }
        string CorrespondenceXmlPath { get; set; }
        string FileName { get; set; }
        DateTime PurgeDate { get; set; }
    }

    /// <summary>
    /// A correspondence: the content created for one schedule, with its details.
    /// </summary>
    public interface ICorrespondence : ICorrespondenceBase
    {
        Result SaveCorrespondence(string p_sCorrespondenceFilePathAndName, string p_sCorrespondenceContent, ICorrespondenceSchedule p_objCorrespondenceSchedule);
        Result SaveCorrespondence(string p_sCorrespondenceXmlPath, string p_sCorrespondenceContent, ICorrespondenceSchedule p_objCorrespondenceSchedule, DataTable p_dtContacts);
        Result CreateCorrespondenceDetail(DataTable presortedContacts);
        Result GetImageAndMime(ICorrespondenceProcessSetup correspondenceSetup, int entityKey, int correspondenceKey, ref MemoryStream correspondenceOutputStream, ref string correspondenceOutputMime);
    }

    /// <summary>
    /// The key columns of a collection of Correspondences; CorrespondenceSchedule is the parent's key.
    /// </summary>
    public interface ICorrespondenceCollectionBase : IComponentCollection
    {
        int CorrespondenceKey { get; set; }
        int CorrespondenceSchedule { get; set; }
    }

    /// <summary>
    /// A collection of Correspondences.
    /// </summary>
    public interface ICorrespondenceCollection : ICorrespondenceCollectionBase
    {
    }

    /// <summary>
    /// The columns of a CorrespondenceDetail (table CORRDETAIL).
    /// </summary>
    public interface ICorrespondenceDetailBase : IComponent
    {
        string Body { get; set; }
        int Contact { get; set; }
        string ContactEMail { get; set; }
        ICorrespondence Correspondence { get; set; }
        CorrespondenceDelivery CorrespondenceDelivery { get; set; }
        string CorrespondenceDetailFilePath { get; set; }
        int CorrespondenceDetailKey { get; set; }
        string CorrespondenceDetailText { get; set; }
        string CorrespondenceDetailXml { get; set; }
        ICorrespondenceImageCollection CorrespondenceImages { get; }
        int EntityKey { get; set; }
        string SendOverride { get; set; }
        int SortSequence { get; set; }
        string Subject { get; set; }
    }

    /// <summary>
    /// One contact's part of a correspondence.
    /// </summary>
    public interface ICorrespondenceDetail : ICorrespondenceDetailBase
    {
        Result SaveCorrespondenceDetail(System.Collections.ArrayList p_arContacts, CorrespondenceDelivery p_enCorrespondenceDelivery, int p_intCorrespondenceKey);
        Result SaveCorrespondenceDetail(int contactKey, int corrKey, CorrespondenceDelivery corrDelivery, string corrDetailXml, int entityKey, int sortSequence);
    }

    /// <summary>
    /// The key columns of a collection of CorrespondenceDetails; Correspondence is the parent's key.
    /// </summary>
    public interface ICorrespondenceDetailCollectionBase : IComponentCollection
    {
        int Correspondence { get; set; }
        int CorrespondenceDetailKey { get; set; }
    }

    /// <summary>
    /// A collection of CorrespondenceDetails.
    /// </summary>
    public interface ICorrespondenceDetailCollection : ICorrespondenceDetailCollectionBase
    {
    }

    /// <summary>
    /// The columns of a CorrespondenceImage (table CORRIMAGE).
    /// </summary>
    public interface ICorrespondenceImageBase : IComponent
    {
        ICorrespondenceDetail CorrespondenceDetail { get; set; }
        CorrespondenceImageCategory CorrespondenceImageCategory { get; set; }
        int CorrespondenceImageKey { get; set; }
        string CorrespondenceImagePath { get; set; }
    }

    /// <summary>
    /// An image saved for a correspondence detail.
    /// </summary>
    public interface ICorrespondenceImage : ICorrespondenceImageBase
    {
        Result GetBillConsumptionChartImage(int p_iAccountKey, int p_iEntityKey, CorrespondenceImageCategory p_enImageCategory, out string p_sImage);
    }

    /// <summary>
    /// The key columns of a collection of CorrespondenceImages; CorrespondenceDetail is the parent's key.
    /// </summary>
    public interface ICorrespondenceImageCollectionBase : IComponentCollection
    {
        int CorrespondenceDetail { get; set; }
        int CorrespondenceImageKey { get; set; }
    }

    /// <summary>
    /// A collection of CorrespondenceImages.
    /// </summary>
    public interface ICorrespondenceImageCollection : ICorrespondenceImageCollectionBase
    {
    }
}

/*
 * Declares the schedule, process setup and process type contracts that a correspondence run works
 * through. A schedule holds its parameters as XML and links to its setup, whose type names the
 * data source by Moniker; ExecuteCorrespondence reads them in that order and saves the content as
 * correspondences of the schedule. SendCorrespondence then mails each item of Correspondences
 * through the schedule's own SendCorrespondenceViaEmail. The schedule is also an ITaskRunner,
 * which Program creates by component name and starts with Run.
 */
using System;
using System.Collections;
using System.Data;
using Welririx.Core.BatchManager.BatchTasks;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Core.Data.Paging;

namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// The columns of a CorrespondenceSchedule (table CORRSCHEDULE).
    /// </summary>
    public interface ICorrespondenceScheduleBase : IComponent
    {
        int Account { get; set; }
        /// <summary>
        /// ExecuteCorrespondence builds the saved file's name from this key: key 42 with folder
        /// D:\Out gives D:\Out\Correspondence_42.html.
        /// </summary>
        int CorrespondenceScheduleKey { get; set; }
        DateTime ScheduledDate { get; set; }
        /// <summary>
        /// SCHEDULED and COLLATING are aliases of Initial and Created, so either name sets the same
        /// stored value.
        /// </summary>
        CorrespondenceStatus Status { get; set; }
        DateTime CorrespondenceSendDate { get; set; }
        bool IsCorrespondenceSent { get; set; }
        string ExceptionDescription { get; set; }
        /// <summary>
        /// XML of a serialized CorrespondenceReportParameters; when it cannot be read,
        /// ExecuteCorrespondence returns the deserializer's error before it looks at the setup.
        /// </summary>
        string XMLParameterList { get; set; }
        /// <summary>
        /// ExecuteCorrespondence returns ETRNULL, quoting this setup's key, when the setup's
        /// CorrespondenceProcessSetupType is null.
        /// </summary>
        ICorrespondenceProcessSetup CorrespondenceProcessSetup { get; set; }
        Welririx.Billing.IBudgetBillingNoticeCollection BudgetBillingNotices { get; }
        /// <summary>
        /// SendCorrespondence walks this collection and adds every send's Result into one, so a
        /// failed item does not stop the rest.
        /// </summary>
        ICorrespondenceCollection Correspondences { get; }
    }

    /// <summary>
    /// A scheduled correspondence, and the batch task runner that creates and sends the due ones.
    /// </summary>
    public interface ICorrespondenceSchedule : ICorrespondenceScheduleBase, ITaskRunner
    {
        Result ScheduleCorrespondence(ICorrespondenceProcessSetup p_objCorrespondenceProcessSetup, string p_sXMLParameterString);
        Result CreateCorrespondenceFileToDownload(out string p_sCorrespondenceFile);
        Result UpdateStatusToResendCorrespondence();
        Result SendCorrespondenceViaEmail(out ArrayList p_arSentTo);
        /// <summary>
        /// Called once for each correspondence by SendCorrespondence.
        /// </summary>
        Result SendCorrespondenceViaEmail(ICorrespondence correspondence);
        Result DeleteRecreateCorrespondence(ICorrespondenceSchedule correspondenceSchedule);
    }

    /// <summary>
    /// The key columns of a collection of CorrespondenceSchedules; CorrespondenceProcessSetup is the parent's key.
    /// </summary>
    public interface ICorrespondenceScheduleCollectionBase : IComponentCollection
    {
        int CorrespondenceProcessSetup { get; set; }
        int CorrespondenceScheduleKey { get; set; }
    }

    /// <summary>
    /// A collection of CorrespondenceSchedules.
    /// </summary>
    public interface ICorrespondenceScheduleCollection : ICorrespondenceScheduleCollectionBase
    {
        Result LoadCorrespondenceSchedules(CorrespondenceStatus p_enCorrespondenceStatus);
        Result LoadCorrespondenceSchedulesToCreate();
        Result LoadCorrespondenceSchedulesToSend();
    }

    /// <summary>
    /// The columns of a CorrespondenceProcessSetup (table CORRPROCESSSETUP).
    /// </summary>
    public interface ICorrespondenceProcessSetupBase : IComponent
    {
        Welririx.Core.Attachments.IAttachmentsCatalog AttachmentCatalog { get; set; }
        int AttachmentReport { get; set; }
        int BodyReport { get; set; }
        bool ContentAsAttachment { get; set; }
        CorrespondenceDelivery CorrespondenceDelivery { get; set; }
        /// <summary>
        /// Trimmed and joined with a backslash and the file name; a value that trims to
        /// NullDefault.StringDefault skips the file save.
        /// </summary>
        string CorrespondenceFilePath { get; set; }
        int CorrespondenceProcessSetupKey { get; set; }
        ICorrespondenceScheduleCollection CorrespondenceSchedules { get; }
        int CorrespondenceSetupType { get; set; }
        int DaysToStore { get; set; }
        string Description { get; set; }
        string EmailBOComponent { get; set; }
        string EmailComponent { get; set; }
        /// <summary>
        /// ExecuteCorrespondence writes the file only when this is true, the first save succeeded
        /// and the contacts table has at least one row.
        /// </summary>
        bool IsSavedInFileSystem { get; set; }
        bool IsScheduled { get; set; }
        string Name { get; set; }
        int PrintReport { get; set; }
        int ScheduledAfterDays { get; set; }
        int SendAfterDays { get; set; }
        int SubjectReport { get; set; }
        bool UseContactPreference { get; set; }
        int ViewReport { get; set; }
    }

    /// <summary>
    /// The setup of a correspondence process: its type, reports, delivery and timing.
    /// </summary>
    public interface ICorrespondenceProcessSetup : ICorrespondenceProcessSetupBase
    {
        /// <summary>
        /// Its Moniker names the component that ExecuteCorrespondence creates with the schedule's
        /// UserInfo; one that is not an ICorrespondenceDataSource gives ETRNULL.
        /// </summary>
        ICorrespondenceProcessSetupType CorrespondenceProcessSetupType { get; }
        /// <summary>
        /// When set and its ReportType text is not KEYWORD in any letter case,
        /// ExecuteCorrespondence replaces the source's content with the ReportType's name.
        /// </summary>
        ICorrespondenceReport PrintReportInfo { get; }
        ICorrespondenceReport ViewReportInfo { get; }
        ICorrespondenceReport AttachmentReportInfo { get; }
        ICorrespondenceReport BodyReportInfo { get; }
        ICorrespondenceReport SubjectReportInfo { get; }
        Result GetCorrespondenceProcessFromConfig(out DataTable p_dtCorrespondenceProcesses);
        Result GetCorrespondenceSetupByTypeId(int p_iCorrespondenceSetupTypeId);
        Result GetCorrespondenceProcessSetupByName(string p_sCorrespondenceProcessSetupName);
    }

    /// <summary>
    /// The key columns of a collection of CorrespondenceProcessSetups.
    /// </summary>
    public interface ICorrespondenceProcessSetupCollectionBase : IComponentCollection
    {
        int CorrespondenceProcessSetupKey { get; set; }
    }

    /// <summary>
    /// A collection of CorrespondenceProcessSetups.
    /// </summary>
    public interface ICorrespondenceProcessSetupCollection : ICorrespondenceProcessSetupCollectionBase
    {
        Result GetCorrespondenceSetups(DBOperativeCollection dbWhere, out DataTablePager dtCorrespondenceSetup);
    }

    /// <summary>
    /// A correspondence process type, read from the CORRESPONDENCE configuration.
    /// </summary>
    public interface ICorrespondenceProcessSetupType : IComponent
    {
        int TypeId { get; set; }
        string TypeName { get; set; }
        /// <summary>
        /// These read-only members have the names and types of attributes on a Process element of
        /// the CORRESPONDENCE section, where XmlNodeArgument defaults to null.
        /// </summary>
        string ProductFamily { get; }
        string Moniker { get; }
        string XmlNodeArgument { get; }
        bool CreateImages { get; }
        bool SaveDetails { get; }
        bool IsTypeLoaded { get; }
        Result LoadByTypeId();
        Result LoadByTypeName();
        Result GetCorrespondenceProcessSetupTypes(out DataTable correspondenceProcessesSetupType);
    }
}

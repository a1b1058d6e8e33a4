namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// Stage of a correspondence schedule. SCHEDULED and COLLATING are the names the schedule
    /// collection asks for; they are Initial and Created. NotStarted (null) reverts nothing.
    /// </summary>
    public enum CorrespondenceStatus
    {
        NotStarted = 0,
        Initial = 1,
        SCHEDULED = Initial,
        Processing = 2,
        Created = 3,
        COLLATING = Created,
        Failed = 4,
        Sent = 5,
        SendFailed = 6
    }

    /// <summary>
    /// How a correspondence reaches its contact.
    /// </summary>
    public enum CorrespondenceDelivery
    {
        Undefined = 0,
        Mail = 1,
        EMail = 2,
        Both = 3
    }

    /// <summary>
    /// Kind of image saved for a correspondence detail.
    /// </summary>
    public enum CorrespondenceImageCategory
    {
        Undefined = 0,
        SeasonalUsage = 1
    }

    /// <summary>
    /// Names of the folders configured in the CORRESPONDENCE section.
    /// </summary>
    public enum CorrespondencePathNames
    {
        BillConsumptionChartImage
    }

    /// <summary>
    /// Result codes of the correspondence components.
    /// </summary>
    public static class MessageCatalog
    {
        /// <summary>A component or argument is null.</summary>
        public const long ETRNULL = 4124004L;
        /// <summary>An exception was caught.</summary>
        public const long ETRTRACE = 4124005L;
    }

    /// <summary>
    /// Result codes of the correspondence process setup.
    /// </summary>
    public static class CorrespondenceProcessSetupMessages
    {
        public const long ATTACHMENTCATALOG_INVALIDRECORD = 4123000L;
        public const long ATTACHMENTCATALOG_ISNOTEFFECTIVE = 2029L;
    }

    /// <summary>
    /// Column names of the correspondence tables that the generated code names by constant.
    /// </summary>
    public static class CorrespondenceColumnNames
    {
        public const string CORRDETAIL = "CORRDETAIL";
        public const string CORRIMAGEKEY = "CORRIMAGEKEY";
    }
}

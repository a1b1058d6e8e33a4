using System;

namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// The parameter list of a correspondence schedule, held as XML in XMLParameterList.
    /// </summary>
    [Serializable]
    public class CorrespondenceReportParameters
    {
        /// <summary>The account the correspondence is for; 1 or less is none.</summary>
        public int AccountKey { get; set; }

        /// <summary>Moniker of the business object that scheduled the correspondence.</summary>
        public string CallerPrimaryBusinessObjectMoniker { get; set; }

        /// <summary>Key of that business object's record, e.g. the bill run.</summary>
        public int CallerPrimaryBusinessObjectPrimaryKey { get; set; }
    }

    /// <summary>
    /// The condition of the batch task that runs the correspondence schedules.
    /// </summary>
    [Serializable]
    public class CorrespondenceRunTaskCondition
    {
        /// <summary>Stop the run at the first failed schedule.</summary>
        public bool StopOnError { get; set; }

        /// <summary>Stop the run at the first presort warning, which then fails its schedule.</summary>
        public bool StopOnPresortFailure { get; set; }
    }
}

using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Welririx.Core.Business;
using Welririx.Core.ConfigurationNew.Derived.Correspondence;

namespace Welririx.Core.Correspondence
{
    /// <summary>
    /// Helpers of the correspondence components: parameter lists, XSLT output, configured folders,
    /// and the creation and sending of one schedule's correspondence.
    /// </summary>
    public static class CorrespondenceUtility
    {
        #region DeSerializeParameterListXMLToObject
        /// <summary>
        /// Reads a schedule's XML parameter list into a CorrespondenceReportParameters object.
        /// </summary>
        /// <param name="p_sParameterListXML">XML parameter list</param>
        /// <param name="p_objParameters">Out param with the CorrespondenceReportParameters</param>
        /// <returns>Operation Result</returns>
        public static Result DeSerializeParameterListXMLToObject(string p_sParameterListXML, ref object p_objParameters)
        {
            Result l_enumResult = Result.Success;
            try
            {
                XmlSerializer l_objSerializer = new XmlSerializer(typeof(CorrespondenceReportParameters));
                using (StringReader l_objReader = new StringReader(p_sParameterListXML))
                {
                    p_objParameters = l_objSerializer.Deserialize(l_objReader);
                }
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2, ResultSeverity.Error, "Cannot read the parameter list in DeSerializeParameterListXMLToObject(). " + exc.Message, exc);
            }
            return l_enumResult;
        }
        #endregion

        #region TransformXMLOutput
        /// <summary>
        /// Transforms correspondence XML with an XSLT file into an output file.
        /// </summary>
        /// <param name="p_sXML">Correspondence XML</param>
        /// <param name="p_sXSLTFile">Path of the XSLT file</param>
        /// <param name="p_sOutputFile">Path of the file to write</param>
        /// <returns>Operation Result</returns>
        public static Result TransformXMLOutput(string p_sXML, string p_sXSLTFile, string p_sOutputFile)
        {
            Result l_enumResult = Result.Success;
            try
            {
                XslCompiledTransform l_objTransform = new XslCompiledTransform();
                l_objTransform.Load(p_sXSLTFile);
                using (XmlReader l_objReader = XmlReader.Create(new StringReader(p_sXML)))
                using (FileStream l_objOutput = File.Create(p_sOutputFile))
                {
                    l_objTransform.Transform(l_objReader, null, l_objOutput);
                }
            }
            catch (Exception exc)
            {
                l_enumResult += new Result(2, ResultSeverity.Error, "Exception in TransformXMLOutput(). " + exc.Message, exc);
            }
            return l_enumResult;
        }
        #endregion

        #region GetCorrespondencePathStringByPathName
        /// <summary>
        /// Gets the folder configured under a path name in the CORRESPONDENCE section; a relative
        /// folder is taken from the host's folder.
        /// </summary>
        /// <param name="p_sPathName">Path name, see CorrespondencePathNames</param>
        /// <param name="p_sPath">Out param with the folder</param>
        /// <returns>Operation Result</returns>
        public static Result GetCorrespondencePathStringByPathName(string p_sPathName, out string p_sPath)
        {
            Result l_enumResult = Result.Success;
            p_sPath = NullDefault.StringDefault;
            CorrespondenceConfig l_objConfig = ServerApplication.ConfigContext.GetConfig("CORRESPONDENCE") as CorrespondenceConfig;
            if (l_objConfig != null)
            {
                foreach (PathConfigElement l_objPath in l_objConfig.Paths)
                {
                    if (l_objPath.PathName == p_sPathName)
                    {
                        p_sPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, l_objPath.Folder);
                        return l_enumResult;
                    }
                }
            }
            l_enumResult += new Result(2, ResultSeverity.Error, "No folder is configured for " + p_sPathName + " in GetCorrespondencePathStringByPathName().");
            return l_enumResult;
        }
        #endregion

        #region ExecuteCorrespondence
        /// <summary>
        /// Creates a schedule's correspondence: the business object that the process type's Moniker
        /// names gives the content and contacts for the parameters' primary key, and both are saved
        /// with the schedule. CrystalReport and SSRS print reports keep their report type as content.
        /// A setup saved in the file system names the correspondence's file in its folder.
        /// </summary>
        /// <param name="p_objCorrespondenceSchedule">Correspondence Schedule</param>
        /// <returns>Operation Result</returns>
        public static Result ExecuteCorrespondence(ICorrespondenceSchedule p_objCorrespondenceSchedule)
        {
            Result l_enumResult = Result.Success;
            object l_objParameters = default(CorrespondenceReportParameters);
            l_enumResult += DeSerializeParameterListXMLToObject(p_objCorrespondenceSchedule.XMLParameterList, ref l_objParameters);
            if (!l_enumResult.IsSuccess)
            {
                return l_enumResult;
            }

            ICorrespondenceProcessSetup l_objSetup = p_objCorrespondenceSchedule.CorrespondenceProcessSetup;
            ICorrespondenceProcessSetupType l_objSetupType = l_objSetup.CorrespondenceProcessSetupType;
            if (l_objSetupType == null)
            {
                l_enumResult += new Result(MessageCatalog.ETRNULL, ResultSeverity.Error, "No configured process type for CorrespondenceProcessSetupKey " + l_objSetup.CorrespondenceProcessSetupKey + " in ExecuteCorrespondence().");
                return l_enumResult;
            }

            ICorrespondenceDataSource l_objSource = ServerApplication.NewComponent(l_objSetupType.Moniker, p_objCorrespondenceSchedule.UserInfo) as ICorrespondenceDataSource;
            if (l_objSource == null)
            {
                l_enumResult += new Result(MessageCatalog.ETRNULL, ResultSeverity.Error, "NULL correspondence source " + l_objSetupType.Moniker + " in ExecuteCorrespondence().");
                return l_enumResult;
            }

            string l_strContent;
            DataTable l_dtContacts;
            l_enumResult += l_objSource.GetCorrespondenceData(((CorrespondenceReportParameters)l_objParameters).CallerPrimaryBusinessObjectPrimaryKey, out l_strContent, out l_dtContacts);
            if (l_enumResult.IsSuccess)
            {
                ICorrespondenceReport l_objPrintReport = l_objSetup.PrintReportInfo;
                if (l_objPrintReport != null && !l_objPrintReport.ReportType.ToString().ToUpper().Equals("KEYWORD"))
                {
                    l_strContent = l_objPrintReport.ReportType.ToString();
                }
                ICorrespondence l_objCorrespondence = ServerApplication.NewComponent<ICorrespondence>(p_objCorrespondenceSchedule.UserInfo);
                l_enumResult += l_objCorrespondence.SaveCorrespondence(NullDefault.StringDefault, l_strContent, p_objCorrespondenceSchedule, l_dtContacts);
                // The setup's folder receives the file for download and mail; the same record
                // gets its path and name.
                if (l_enumResult.IsSuccess && l_dtContacts.Rows.Count > 0 && l_objSetup.IsSavedInFileSystem && l_objSetup.CorrespondenceFilePath.Trim() != NullDefault.StringDefault)
                {
                    l_enumResult += l_objCorrespondence.SaveCorrespondence(l_objSetup.CorrespondenceFilePath.Trim() + @"\Correspondence_" + p_objCorrespondenceSchedule.CorrespondenceScheduleKey + ".html", l_strContent, p_objCorrespondenceSchedule);
                }
            }
            return l_enumResult;
        }
        #endregion

        #region SendCorrespondence
        /// <summary>
        /// Sends each of the schedule's correspondences by e-mail.
        /// </summary>
        /// <param name="p_objCorrespondenceSchedule">Correspondence Schedule</param>
        /// <returns>Operation Result</returns>
        public static Result SendCorrespondence(ICorrespondenceSchedule p_objCorrespondenceSchedule)
        {
            Result l_enumResult = Result.Success;
            foreach (ICorrespondence l_objCorrespondence in p_objCorrespondenceSchedule.Correspondences)
            {
                l_enumResult += p_objCorrespondenceSchedule.SendCorrespondenceViaEmail(l_objCorrespondence);
            }
            return l_enumResult;
        }
        #endregion
    }
}

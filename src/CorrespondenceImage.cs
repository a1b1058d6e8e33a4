/*
 * Saves correspondence image records inside savepoint transactions and writes a bill consumption
 * bar chart to disk as a PNG. GetBillConsumptionChartImage resolves the chart directory and builds
 * a file name from the account and entity keys. It generates the chart only when that file is not
 * already there. GenerateCorrespondenceImage draws the chart from the rows that
 * GetWaterAccountHistoricalUsage returns. That method loads the bill whose key is the entity key
 * and picks its first usage account service. Each step reports through a Result, and later steps
 * check IsSuccess before running.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Billing;
using Welririx.Core.Correspondence;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Controls.Charts;
using Welririx.UI.Web.Controls.Charts.BarChart;

namespace Welririx.Core.Correspondence
{
	/// <summary>
	/// This class is the [CorrespondenceImage] component.
	/// </summary>
	[System.Serializable]
    public class CorrespondenceImage : Welririx.Core.Correspondence.CorrespondenceImageBase, Welririx.Core.Correspondence.ICorrespondenceImage
	{
        #region Constants

		/// <summary>
		/// Each write method passes its own savepoint name to BeginTransaction, CommitTransaction
		/// and RollBackTransaction, so the three calls refer to the same savepoint.
		/// </summary>
		private const string AddSavePoint = "A_3_4130";
		private const string UpdateSavePoint = "U_3_4130";
		private const string DeleteSavePoint = "D_3_4130";
		private const string m_sBillingAccount_Moniker = "Welririx.Billing.Account";
		/// <summary>
		/// Passed to ServerApplication.NewComponent to create the historical usage component.
		/// </summary>
		private const string m_sBillingAccountHistoricalUsageDetail_Moniker = "Welririx.Billing.AccountHistoricalUsageDetail";

		#endregion

		#region Constructors

        /// <summary>
        /// Constructor for CorrespondenceImage.
        /// </summary>
        public CorrespondenceImage()
            : base()
		{

		}

        /// <summary>
        /// This constructor is used in data binding based on serialization mechanism
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo" /> object that is populated with 
        /// data that pertains to serialization.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext" /> object that contains information
        /// about the source or destination.</param>
        public CorrespondenceImage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            
        }

		#endregion

		#region Methods

		/// <summary>
		/// Add the current [CorrespondenceImage] to the database.
		/// </summary>
		/// <returns>A Result object indicating success or failure.  If failure,
		/// the Result object will contain one or more conditions providing additional
		/// details related to the failure condition.</returns>
        public override Welririx.Core.Result Add()
		{
			Result oResult = Result.Success;

			// If the transaction cannot start, AddInternal is skipped and the begin Result is
			// returned unchanged.
			oResult = this.BeginTransaction(AddSavePoint);
			if (oResult.IsSuccess)
			{
				try
				{
					oResult = this.AddInternal();
					// On failure the rollback Result is merged into the failure Result, so the
					// caller sees both the cause and the rollback outcome.
					if (oResult.IsSuccess)
						oResult = this.CommitTransaction(AddSavePoint);
					else
						oResult = oResult.Add(this.RollBackTransaction(AddSavePoint));
				}
				catch (Exception ex)
				{
					// An exception also rolls back, then adds error 2031 carrying the exception;
					// nothing is rethrown.
					oResult = oResult.Add(this.RollBackTransaction(AddSavePoint));
					oResult = oResult.Add(new Result(2031L, ResultSeverity.Error, ex));
				}
			}
			return oResult;
		}


		/// <summary>
		/// Update the current [CorrespondenceImage] in the database.
		/// </summary>
		/// <returns>A Result object indicating success or failure.  If failure,
		/// the Result object will contain one or more conditions providing additional
		/// details related to the failure condition.</returns>
        public override Welririx.Core.Result Update()
		{
			Result oResult = Result.Success;

			oResult = this.BeginTransaction(UpdateSavePoint);
			if (oResult.IsSuccess)
			{
				try
				{
					// Same begin, commit or rollback pattern as Add, with error 2032 on exception.
					oResult = this.UpdateInternal();
					if (oResult.IsSuccess)
						oResult = this.CommitTransaction(UpdateSavePoint);
					else
						oResult = oResult.Add(this.RollBackTransaction(UpdateSavePoint));
				}
				catch (Exception ex)
				{
					oResult = oResult.Add(this.RollBackTransaction(UpdateSavePoint));
					oResult = oResult.Add(new Result(2032L, ResultSeverity.Error, ex));
				}
			}
			return oResult;
		}


		/// <summary>
		/// Delete the current [CorrespondenceImage] from the database.
		/// </summary>
		/// <returns>A Result object indicating success or failure.  If failure,
		/// the Result object will contain one or more conditions providing additional
		/// details related to the failure condition.</returns>
        public override Welririx.Core.Result Delete()
		{
			Result oResult = Result.Success;

			oResult = this.BeginTransaction(DeleteSavePoint);
			if (oResult.IsSuccess)
			{
				try
				{
					// Same pattern as Add, with error 2033 on exception.
					oResult = this.DeleteInternal();
					if (oResult.IsSuccess)
						oResult = this.CommitTransaction(DeleteSavePoint);
					else
						oResult = oResult.Add(this.RollBackTransaction(DeleteSavePoint));
				}
				catch (Exception ex)
				{
					oResult = oResult.Add(this.RollBackTransaction(DeleteSavePoint));
					oResult = oResult.Add(new Result(2033L, ResultSeverity.Error, ex));
				}
			}
			return oResult;
		}

        public Result GetBillConsumptionChartImage(int p_iAccountKey, int p_iEntityKey, CorrespondenceImageCategory p_enImageCategory, out string p_sImage)
        {
            Result oResult = Result.Success;
            Image oChartImage = null;

            // The out value is given a default first so it is defined on every return path.
            p_sImage = NullDefault.StringDefault;
            string sCorrespondencePathString = NullDefault.StringDefault;
            string sCorrespondenceImageName = NullDefault.StringDefault;

            oResult += CorrespondenceUtility.GetCorrespondencePathStringByPathName(Convert.ToString(CorrespondencePathNames.BillConsumptionChartImage), out sCorrespondencePathString);

            // For account 12 and entity 345 the name is "BCCI_12_345.png". The name is built only
            // when the path lookup succeeded, but the try block below runs either way.
            if(oResult.IsSuccess)
                sCorrespondenceImageName = "BCCI_" + p_iAccountKey + "_" + p_iEntityKey + ".png";
            
            try
            {
                if (!System.IO.Directory.Exists(sCorrespondencePathString))
                    System.IO.Directory.CreateDirectory(sCorrespondencePathString);

                // An existing file is reused, so repeated calls for the same account and entity
                // return the cached name without drawing again.
                if (!System.IO.File.Exists(System.IO.Path.Combine(sCorrespondencePathString, sCorrespondenceImageName)))
                {
                    oResult += GenerateCorrespondenceImage(p_enImageCategory, p_iAccountKey, p_iEntityKey, out oChartImage);
                    if (oResult.IsSuccess)
                        oChartImage.Save(System.IO.Path.Combine(sCorrespondencePathString, sCorrespondenceImageName), ImageFormat.Png);
                    else
                        oResult += new Result(2L, ResultSeverity.Error, "Failed to generate correspondence image in GetBillConsumptionChartImage().");
                }

                // Only the file name is returned, not the full path. It is set whenever no
                // exception occurs, even if generation failed, so callers must check the Result
                // first.
                p_sImage = sCorrespondenceImageName;
            }
            catch (Exception _e)
            {
                // Exceptions from creating the directory, drawing or saving become an error Result
                // instead of propagating.
                oResult += new Result(2L, ResultSeverity.Error, "Exception in GetBillConsumptionChartImage(). " + _e.Message, _e);
            }
            finally
            {
                // The chart's bitmap is released once it is saved, or when its drawing or save failed.
                if (oChartImage != null)
                    oChartImage.Dispose();
            }
            return oResult;
        }


        /// <summary>
        /// Each usage row is read as month number at index 0 and consumption at index 1, and rows
        /// become bars in the order given. On success the caller owns the returned bitmap and must
        /// dispose it.
        /// </summary>
        private Result GenerateCorrespondenceImage(CorrespondenceImageCategory p_enImageCategory, int p_iAccountKey, int p_iEntityKey, out Image p_imChart)
        {
            Result oResult = Result.Success;
            ClientImageMap oClientImageMap = new ClientImageMap();

            BarChartItem oBarChartItem = new BarChartItem();
            BarChart oBarChart = new BarChart();
            p_imChart = null;

            // These sentinels stay unchanged when there are no rows, which the check before
            // SetMonthXLabels relies on.
            int iMinMonth = Int32.MaxValue;
            int iMaxMonth = Int32.MinValue;

            #region Chart Visual Settings
            oBarChart.VisualSettings.BackgroundColor = Color.FromArgb(255, 254, 246);
            oBarChart.VisualSettings.SetItemColor(0, Color.FromArgb(255, 153, 0));
            #endregion

            #region Creating Bar Chart Item
            double[][] dConsumptionData;
            string sChartcaption = NullDefault.StringDefault;

            oBarChartItem.Label = "Water";

            // On failure dConsumptionData is still the empty array set by the callee, and
            // p_imChart stays null.
            oResult = GetWaterAccountHistoricalUsage(out dConsumptionData, out sChartcaption, p_iAccountKey, p_iEntityKey);

            if (oResult.IsSuccess)
            {
                foreach (double[] dMonthConsumption in dConsumptionData)
                {
                    oBarChartItem.Values.Add(dMonthConsumption[1]);
                    // Months are truncated to int. For rows with months 3, 4 and 5, the minimum is
                    // 3 and the maximum is 5, so SetMonthXLabels gets start 3, step 1 and count 3.
                    iMinMonth = Math.Min(iMinMonth, (int)dMonthConsumption[0]);
                    iMaxMonth = Math.Max(iMaxMonth, (int)dMonthConsumption[0]);
                }

                if (oResult.IsSuccess)
                    oBarChart.Items.Add(oBarChartItem);

                string sYLabel = sChartcaption;
                // The unit caption is localized into the Y label. Its Result is merged, but
                // drawing goes ahead whatever it holds.
                oResult += base.LoadLocalString(ref sYLabel, sYLabel);

                oBarChart.YLabel = sYLabel;

                if (iMinMonth != Int32.MaxValue)
                {
                    oBarChart.SetMonthXLabels(iMinMonth, 1, iMaxMonth - iMinMonth + 1, SysConfig.Culture);
                }

                string sXLabel = "Month";
                oResult += base.LoadLocalString(ref sXLabel, sXLabel);

                oBarChart.XLabel = sXLabel;

                // The bitmap and the draw rectangle are both 350 by 211, so the chart fills the
                // whole image. The Graphics object is disposed by the using block.
                p_imChart = new Bitmap(350, 211);
                using (Graphics _grPicture = Graphics.FromImage(p_imChart))
                    oBarChart.Draw(_grPicture, oClientImageMap, new RectangleF(0, 0, 350, 211));
                oClientImageMap = null;
            }
            else
            {
                oResult += new Result(4130001L, ResultSeverity.Error, "Error GettingWaterAccountHistoricalUsage in GenerateCorrespondenceImage().");
            }
            #endregion

            return oResult;
        }


        private Result GetWaterAccountHistoricalUsage(out double[][] p_dConsumptionData, out string p_sUnitOfMeasure, int p_iAccountKey, int p_iEntityKey)
        {
            Result oResult = Result.Success;
            // The empty default array makes the foreach in GenerateCorrespondenceImage run zero
            // times when no history is fetched.
            p_dConsumptionData = new double[0][];
            p_sUnitOfMeasure = NullDefault.StringDefault;

            int iWaterAccountServiceKey = NullDefault.IntDefault;
            IBill oBill = ServerApplication.NewComponent("Welririx.Billing.Bill", this.UserInfo) as IBill;

            // The entity key is used as a bill key and is loaded only when it is greater than 1
            // and the component was created. A key of 1 or less gets the same error as a null
            // component.
            if (oBill != null && p_iEntityKey > 1)
            {
                oBill.BillKey = p_iEntityKey;
                oResult += oBill.LoadByKey();
            }
            else
            {
                oResult += new Result(2520997L, ResultSeverity.Error, "NULL Bill component in GetWaterAccountHistoricalUsage().");
            }

            if(oResult.IsSuccess)
            {
                // Takes the first account service whose asset type is Usage and that has at least
                // one line item, and ignores the rest.
                foreach (IAccountService oAccountService in oBill.Account.AccountServices)
                {
                    if (oAccountService.ServiceOptions.AssetType == ServiceDefinitionAssetType.Usage && oAccountService.LineItems.Count > 0)
                    {
                        iWaterAccountServiceKey = oAccountService.AccountServiceKey;
                        break;
                    }
                }
            }

            // A key left at its default, or 1 or less, means no usage service was found, and this
            // is reported as a warning rather than an error.
            if (iWaterAccountServiceKey > 1)
            {
                IAccountHistoricalUsageDetail oAccountHistoricalUsageDetail = ServerApplication.NewComponent(m_sBillingAccountHistoricalUsageDetail_Moniker, this.UserInfo) as IAccountHistoricalUsageDetail;
                if (oAccountHistoricalUsageDetail != null)
                {
                    // History is requested for the chosen service using the bill key, the bill
                    // date and the previous bill's key, which fills both out values.
                    oResult += oAccountHistoricalUsageDetail.GetOutputAccountHistoricalUsage(out p_dConsumptionData, out p_sUnitOfMeasure, iWaterAccountServiceKey, p_iEntityKey, oBill.BillDate, oBill.PreviousBill.BillKey);
                }
                else
                {
                    oResult += new Result(2520997L, ResultSeverity.Error, "NULL AccountHistoricalUsage component in GetWaterAccountHistoricalUsage().");
                }
            }
            else
            {
                oResult += new Result(3178011L, ResultSeverity.Warning, "Invalid AccountServiceKey in GetWaterAccountHistoricalUsage().");
            }
            return oResult;
        }

		#endregion
    }
}

// The start: does the batch manager's part for the correspondence task. It signs the batch user
// in, builds the task and its condition from the app config, creates the CorrespondenceSchedule
// through ServerApplication.NewComponent, runs it and prints the Result and the run's summary.
using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using Welririx.Core;
using Welririx.Core.BatchManager.BatchTasks;
using Welririx.Core.BatchManager.Logging;
using Welririx.Core.Correspondence;

namespace Welririx.Correspondence.Example
{
    public static class Program
    {
        public static int Main()
        {
            SmtpSection l_oMail = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            Directory.CreateDirectory(l_oMail.SpecifiedPickupDirectory.PickupDirectoryLocation);
            ServerApplication.SignIn("BATCH");

            BatchTask l_oTask = new BatchTask();
            l_oTask.SetCondition(new CorrespondenceRunTaskCondition
            {
                StopOnError = bool.Parse(ConfigurationManager.AppSettings["StopOnError"]),
                StopOnPresortFailure = bool.Parse(ConfigurationManager.AppSettings["StopOnPresortFailure"])
            });
            IWelririxBatchTask l_oBatchTask = new WelririxBatchTask(new BatchSchedule { ScheduleKey = int.Parse(ConfigurationManager.AppSettings["ScheduleKey"]), Task = l_oTask });

            ITaskRunner l_oRunner = (ITaskRunner)ServerApplication.NewComponent("Welririx.Core.Correspondence.CorrespondenceSchedule");
            Result l_oResult = l_oRunner.Run(l_oBatchTask);

            Console.WriteLine("Result: " + l_oResult);
            foreach (var l_oLine in BatchManagerLog.Summary)
            {
                Console.WriteLine(l_oLine.Key + ": " + l_oLine.Value);
            }
            Console.WriteLine("Mail pickup folder: " + l_oMail.SpecifiedPickupDirectory.PickupDirectoryLocation);
            return l_oResult.IsSuccess ? 0 : 1;
        }
    }
}

/*
 * Publishes and withdraws process definitions by updating a Process record and one of its
 * ProcessVersion records. Each operation loads both by code, then stamps a status, the current
 * user's FullID, full name and name from OrgUtils, and one timestamp. It saves the process first,
 * then the version. The user comes from OrgDirectory.CurrentUserID, so with no current user all
 * three identity fields are set to null.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Processes.Services;
using VALRELIO.Workflow.Biz.Processes.JsonDataType;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 流程仓库服务：发布和停用流程。
    /// </summary>
    public interface IProcessRepositoryService
    {
        void DeployProcess(string processCode, int processVersion);

        void UnDeployProcess(string processCode, int processVersion);
    }

    internal class ProcessRepositoryService : IProcessRepositoryService
    {
        /// <summary>
        /// 发布流程：流程及其版本（0为最新版本）置为已发布，记录当前用户为发布人。
        /// </summary>
        public void DeployProcess(string processCode, int processVersion)
        {
            // Both records are fetched before either is changed. The version is looked up by the
            // same code, with processVersion passed through.
            Process process = GetProcess(processCode);
            ProcessVersion version = GetVersion(processCode, processVersion);
            // One local-time value is taken so the process and version carry identical times.
            DateTime now = DateTime.Now;
            process.Status = ProcessStatus.Deployed;
            // Each of these three helpers queries the directory again and reads only the first
            // person node of the current user.
            process.DeployFullID = OrgUtils.GetUserFID();
            process.DeployFullName = OrgUtils.GetUserFName();
            process.DeployName = OrgUtils.GetUserName();
            process.DeployTime = now;
            // The process is saved before the version is touched. Process and version use separate
            // service calls.
            ServiceFactory.GetService<IProcessService>().SaveChanges(process);
            version.Status = ProcessVersionStatus.Deployed;
            // The version copies the values just set on the process rather than asking OrgUtils
            // again, so both records name the same person.
            version.DeployFullID = process.DeployFullID;
            version.DeployFullName = process.DeployFullName;
            version.DeployName = process.DeployName;
            version.DeployTime = now;
            ServiceFactory.GetService<IProcessVersionService>().SaveChanges(version);
        }

        /// <summary>
        /// 停用流程：流程及其版本（0为最新版本）置为已作废，记录当前用户为停用人。
        /// </summary>
        public void UnDeployProcess(string processCode, int processVersion)
        {
            Process process = GetProcess(processCode);
            ProcessVersion version = GetVersion(processCode, processVersion);
            DateTime now = DateTime.Now;
            process.Status = ProcessStatus.Disabled;
            // Mirrors DeployProcess but writes the Disabled fields and statuses. The deploy fields
            // are left unchanged.
            process.DisabledFullID = OrgUtils.GetUserFID();
            process.DisabledFullName = OrgUtils.GetUserFName();
            process.DisabledName = OrgUtils.GetUserName();
            process.DisabledTime = now;
            ServiceFactory.GetService<IProcessService>().SaveChanges(process);
            version.Status = ProcessVersionStatus.Disabled;
            version.DisabledFullID = process.DisabledFullID;
            version.DisabledFullName = process.DisabledFullName;
            version.DisabledName = process.DisabledName;
            version.DisabledTime = now;
            ServiceFactory.GetService<IProcessVersionService>().SaveChanges(version);
        }

        private static Process GetProcess(string processCode)
        {
            return ServiceFactory.GetService<IProcessService>().GetProcessByCode(
                new ProcessObject.GetProcessByCodeArgs() { processID = -1, processCode = processCode });
        }

        private static ProcessVersion GetVersion(string processCode, int processVersion)
        {
            // processVer is passed unchanged, so 0 asks the version service for its latest
            // version.
            return ServiceFactory.GetService<IProcessVersionService>().GetProcessVersionByCode(
                new ProcessVersionObject.GetProcessVersionByCodeArgs() { id = -1, processCode = processCode, processVer = processVersion });
        }
    }
}

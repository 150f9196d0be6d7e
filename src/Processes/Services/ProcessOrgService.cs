/*
 * Replaces the organisation rows of one process code and version as a whole. Save first checks
 * that the process exists and is not deployed, then that the version exists and is not disabled.
 * Only then does it delete the existing rows for that code and version and insert one ProcessOrg
 * per index across three parallel arrays. The abstract class forwards IProcessOrgService.Save to
 * the protected override.
 */
using System;
using System.Linq;
using System.Web;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Metadata.Core;
using VALRELIO.Runtime.Metadata.MetaTypes;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Metadata.MetaObjects;
using VALRELIO.Workflow.Biz;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessOrgObject;
using VALRELIO.Workflow.Processes.Entities;

namespace VALRELIO.Workflow.Processes.Services
{
    [global::VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
    [global::VALRELIO.Runtime.Core.Loaders.Generated]
    public abstract class AbstractProcessOrgService : BaseEntityService<System.Int64, ProcessOrg>, VALRELIO.Workflow.Processes.Services.IProcessOrgService
    {
        #region --ServiceMetadata--

        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.ProcessOrg";
        
        [Generated]
        protected abstract bool Save(SaveArgs Args);
        
        protected AbstractProcessOrgService(string entityName) :
            base(entityName)
        {
        }
        #endregion
        
        #region IProcessOrgService interface methods
        [Generated]
        bool IProcessOrgService.Save(SaveArgs Args)
        {
            return Save(Args);
        }
        #endregion
    }

    [Business("VALRELIO.Workflow.Processes.ProcessOrg")]
    public class ProcessOrgService : AbstractProcessOrgService
    {
        protected override bool Save(SaveArgs Args)
        {
            IProcessService processService = ServiceFactory.GetService<IProcessService>();
            // The lookup goes by code. A null result makes the method return false before any row
            // is deleted.
            var ProcessResult = processService.GetProcessByCode(new VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs{ processID=-1, processCode=Args.processCode});
            if (ProcessResult == null)
            {
                return false;
            }
            // A deployed process is read-only. The exception carries the message key and the
            // process code.
            if (ProcessResult.Status == ProcessStatus.Deployed)
            {
                throw new VALRELIOWorkflowBizException("000010$READONLY_PROCESS", Args.processCode);
            }

            IProcessVersionService processVersionService = ServiceFactory.GetService<IProcessVersionService>();
            // The version is looked up by code and version number, and a missing version also
            // returns false with no changes made.
            var ProcessVersionByCodeResult = processVersionService.GetProcessVersionByCode(new VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessVersionByCodeArgs() { id =-1, processCode=Args.processCode, processVer=Args.processVer });
            if (ProcessVersionByCodeResult == null)
            {
                return false;
            }
            // Every check runs before the delete below, so a rejected save leaves the stored rows
            // as they were.
            if (ProcessVersionByCodeResult.Status == ProcessVersionStatus.Disabled)
            {
                throw new VALRELIOWorkflowBizException("000011$READONLY_PROCESSVERSION",Args.processCode,Args.processVer);
            }

            IProcessOrgService processOrgService = ServiceFactory.GetService<IProcessOrgService>();
            Filter filter = Filter.Equal("ProcessCode", Args.processCode);
            filter &= Filter.Equal("ProcessVersion", Args.processVer);
            // Old rows for this code and version go first, so the inserts below make up the
            // complete new set. Empty arrays leave the set empty.
            VALRELIOService.DeleteEntityByFilter(processOrgService, filter);

            // If any of the three arrays is null, the count stays 0. Nothing is inserted, yet the
            // delete above has already run.
            int minFOrgCount = 0;
            if (Args.orgFIDs != null && Args.orgFNames != null && Args.orgScripts != null)
            {
                // The shortest array decides the count. For example, lengths 3, 2 and 4 give 2
                // rows, and the extra entries are ignored.
                minFOrgCount = Math.Min(Math.Min(Args.orgFIDs.Length, Args.orgFNames.Length), Args.orgScripts.Length);
            }

            for (int i = 0; i < minFOrgCount; i++)
            {
                ProcessOrg processorg = new ProcessOrg();
                processorg.ProcessCode = Args.processCode;
                processorg.ProcessVersion = Args.processVer;
                // ProcessID holds the Process entity found above, not a numeric id.
                processorg.ProcessID = ProcessResult;
                processorg.OrgFID = Args.orgFIDs[i];
                processorg.OrgFName = Args.orgFNames[i];
                processorg.Script = Args.orgScripts[i];
                processOrgService.InsertEntity(processorg);
            }
      
            // True is returned even when no rows were inserted.
            return true;
    }
        /// <summary>
        /// The parameterless constructor supplies the same entity name as the Business attribute.
        /// </summary>
        protected ProcessOrgService() : base("VALRELIO.Workflow.Processes.ProcessOrg") { }
        protected ProcessOrgService(string entityName) : base(entityName) { }
    }
}

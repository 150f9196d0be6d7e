/*
 * Manages workflow process versions: paged listing by process code and optional status, saving a
 * process together with one of its versions, guarded deletion, diagram and image retrieval, and
 * rebuilding the path a running task took through its process diagrams. Every method fetches its
 * collaborators from ServiceFactory, so the class keeps no state between calls. Save first runs
 * all its lookups and uniqueness checks, then writes the process and then the version. After that
 * it may rewrite sibling versions, assign a version number and save the organisation bindings.
 * GetProcessPathWayById combines task locus records with parsed diagram XML into a ProcessPath
 * tree and flattens it into results.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.DataObject;

using VALRELIO.Workflow.Orgs;
using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.WorkflowEngines;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessObject;
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessOrgObject;

using VALRELIO.Services.Common.Entities;
using VALRELIO.Services.Common.Services;

namespace VALRELIO.Workflow.Processes.Services
{
	/// <summary>
	/// Service implemetation for entity ProcessVersion
	/// </summary>
	[Business("VALRELIO.Workflow.Processes.ProcessVersion", MetadataRuntimeType.Entity)]
	public class ProcessVersionService:AbstractProcessVersionService
	{
		protected ProcessVersionService() : base("VALRELIO.Workflow.Processes.ProcessVersion")
		{
		}

		protected ProcessVersionService( string entityName ) : base( entityName )
		{
		}

		/// <summary>
		/// Always filters on ProcessCode. A non-empty searchStatus is turned into a
		/// ProcessVersionStatus from its text and ANDed in. Rows are sorted on orderKey, ascending
		/// or descending as isAsc says, and one page is returned; the `as` cast gives null if the
		/// service returns a different list type.
		/// </summary>
		[Generated]
		protected override VALRELIO.Runtime.Biz.Service.IPagedList<VALRELIO.Workflow.Processes.Entities.ProcessVersionQuery> Query( VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args )
		{
			IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(ProcessVersionQuery));
			Filter filter = Filter.Equal("ProcessCode", Args.processCode);
			if (!string.IsNullOrEmpty(Args.searchStatus))
			{
				ProcessVersionStatus status = (ProcessVersionStatus)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.ProcessVersionStatus", Args.searchStatus);
				filter &= Filter.Equal("Status", status);
			}
			Criteria criteria = new Criteria();
			criteria.SetFilter(filter);
			if (Args.PagerSearch.isAsc)
				criteria.AddSortsAsc(Args.PagerSearch.orderKey);
			else
				criteria.AddSortsDesc(Args.PagerSearch.orderKey);
			return service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as IPagedList<ProcessVersionQuery>;
		}

		/// <summary>
		/// Same filter, sort and paging rules as Query, but run against the
		/// ProcessVersionCountQuery entity.
		/// </summary>
		[Generated]
		protected override VALRELIO.Runtime.Biz.Service.IPagedList<VALRELIO.Workflow.Processes.Entities.ProcessVersionCountQuery> QueryAndInstanceCount( VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args )
		{
			IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(ProcessVersionCountQuery));
			Filter filter = Filter.Equal("ProcessCode", Args.processCode);
			if (!string.IsNullOrEmpty(Args.searchStatus))
			{
				ProcessVersionStatus status = (ProcessVersionStatus)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.ProcessVersionStatus", Args.searchStatus);
				filter &= Filter.Equal("Status", status);
			}
			Criteria criteria = new Criteria();
			criteria.SetFilter(filter);
			if (Args.PagerSearch.isAsc)
				criteria.AddSortsAsc(Args.PagerSearch.orderKey);
			else
				criteria.AddSortsDesc(Args.PagerSearch.orderKey);
			return service.GetPagedEntityList(criteria, Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as IPagedList<ProcessVersionCountQuery>;
		}

		[Generated]
		protected override VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessVersionSaveResult Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.SaveArgs Args)
		{
			// An empty or null strPngs gives no image. Text that is not valid Base64 throws here,
			// before anything is read or written.
			byte[] png = string.IsNullOrEmpty(Args.strPngs) ? null : Convert.FromBase64String(Args.strPngs);
			// The user identity is read once so that the creator and modifier stamps on the
			// process and on the version match.
			string userFID = OrgUtils.GetUserFID();
			string userFName = OrgUtils.GetUserFName();
			string userName = OrgUtils.GetUserName();
			IProcessVersionService versionService = ServiceFactory.GetService<IProcessVersionService>();
			IProcessService processService = ServiceFactory.GetService<IProcessService>();
			IProcessOrgService orgService = ServiceFactory.GetService<IProcessOrgService>();

			ProcessVersion version = null;
			// A positive versionId means an existing version is being edited. It must exist and
			// must not be Disabled, otherwise the call stops with a business exception.
			if (Args.versionId > 0)
			{
				version = versionService.GetEntity(Args.versionId);
				if (version == null)
					throw new VALRELIOWorkflowBizException("000008$NOT_FOUND_PROCESSVERSION", Args.processCode, Args.versionId);
				if (version.Status == ProcessVersionStatus.Disabled)
					throw new VALRELIOWorkflowBizException("000011$READONLY_PROCESSVERSION", Args.processCode, Args.versionId);
			}

			Process process = null;
			if (Args.processId > 0)
			{
				process = processService.GetProcessByCode(new GetProcessByCodeArgs() { processID = Args.processId });
				// A new version added to an existing process resets the process status: Testing if
				// any of its versions is Deployed, otherwise Developing. The change is only in
				// memory until the process is saved below.
				if (Args.versionId <= 0)
				{
					Filter deployedFilter = Filter.Equal("ProcessCode", process.ProcessCode);
					deployedFilter &= Filter.Equal("Status", ProcessVersionStatus.Deployed);
					Criteria deployedCriteria = new Criteria();
					deployedCriteria.SetFilter(deployedFilter);
					if (versionService.GetEntityListCount(deployedCriteria) > 0)
						process.Status = ProcessStatus.Testing;
					else
						process.Status = ProcessStatus.Developing;
				}
			}

			// The uniqueness check only runs when a code is supplied and differs from the current
			// one. A brand-new process passes -1 as its ID, so no row is excluded.
			if (!string.IsNullOrEmpty(Args.processCode) && (process == null || process.ProcessCode != Args.processCode))
			{
				if (processService.IsRepeatProcessCode(new IsRepeatProcessCodeArgs() { processID = process == null ? -1 : process.ID, processCode = Args.processCode }))
					throw new VALRELIOWorkflowBizException("000012$REPEAT_PROCESS", Args.processCode);
			}

			// Runs only for an explicit version number on an existing process when that number
			// changes. It checks against the process's current code, before any rename.
			if (Args.processVer > 0 && process != null && (version == null || version.ProcessVer != Args.processVer))
			{
				if (versionService.IsRepeatProcessVersion(new IsRepeatProcessVersionArgs() { processCode = process.ProcessCode, processVersion = Args.processVer, versionId = version == null ? -1 : version.ID }))
					throw new VALRELIOWorkflowBizException("000013$REPEAT_PROCESSVERSION", process.ProcessCode, Args.processVer);
			}

			// The first module whose FullCode matches is used. All checks up to here come before
			// any entity is written, so a failure leaves the stored process and versions
			// untouched.
			IModuleTreeService moduleService = ServiceFactory.GetService<IModuleTreeService>();
			Filter moduleFilter = Filter.Equal("FullCode", Args.moduleFullCode);
			Criteria moduleCriteria = new Criteria();
			moduleCriteria.SetFilter(moduleFilter);
			IList<ModuleTree> modules = moduleService.GetEntityList(moduleCriteria);
			if (modules.Count == 0)
				throw new VALRELIOWorkflowBizException("000006$NOT_FOUND_MODULETREE", Args.moduleFullCode);
			ModuleTree module = modules[0];

			// A new process starts as Developing, and its Type is parsed from the processType
			// text.
			if (Args.processId <= 0)
			{
				process = new Process();
				process.Status = ProcessStatus.Developing;
				process.CreatorFullID = userFID;
				process.CreatorFullName = userFName;
				process.CreatorName = userName;
				process.CreateTime = DateTime.Now;
				process.Type = (ProcessType)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.ProcessType", Args.processType);
			}

			// The code before any rename is kept so that sibling versions still stored under it
			// can be found and rewritten later. For a new process it is empty, so that step is
			// skipped.
			string oldProcessCode = process.ProcessCode;
			if (!string.IsNullOrEmpty(Args.processCode) && oldProcessCode != Args.processCode)
				process.ProcessCode = Args.processCode;

			MultilingualString processName = process.ProcessName;
			// Names are merged per language by pairing processName[i] with processNameLang[i].
			// processName must have at least as many entries as processNameLang.
			for (int i = 0; i < Args.processNameLang.Length; i++)
				processName.Set(Args.processName[i], Args.processNameLang[i]);
			process.ProcessName = processName;

			string orgNames = "";
			if (Args.orgFNames != null)
			{
				// Builds a leading-comma string and then drops the first character. For example,
				// ["A","B"] gives ",A,B" and then "A,B". A null or empty array leaves "".
				for (int i = 0; i < Args.orgFNames.Length; i++)
					orgNames = orgNames + "," + Args.orgFNames[i];
				if (orgNames != "")
					orgNames = orgNames.Substring(1);
			}
			process.OrgNames = orgNames;
			process.LastModifierFullID = userFID;
			process.LastModifierFullName = userFName;
			process.LastModifierName = userName;
			process.LastModifyTime = DateTime.Now;
			process.ModuleFullCode = module.FullCode;
			process.ModuleFullName = module.FullName;
			process.Kind = Args.kind;
			// The existing process is updated or a new one inserted. The ID is read right after
			// this, both to generate a code and to build the result.
			if (Args.processId > 0)
				processService.SaveChanges(process);
			else
				processService.InsertEntity(process);
			// When no code was given, one is generated from the ID and saved with a second write.
			// For example, ID 42 gives "Process42".
			if (string.IsNullOrEmpty(process.ProcessCode))
			{
				process.ProcessCode = "Process" + process.ID;
				processService.SaveChanges(process);
			}

			if (Args.versionId <= 0)
			{
				// A new version starts with zeroed counters and ProcessVer 0. The 0 is a
				// placeholder that the numbering step further down replaces.
				version = new ProcessVersion();
				version.PausedCount = 0;
				version.RunningCount = 0;
				version.FinishedCount = 0;
				version.AbortedCount = 0;
				version.ProcessVer = 0;
				version.Status = ProcessVersionStatus.Developing;
				version.CreatorFullID = userFID;
				version.CreatorFullName = userFName;
				version.CreatorName = userName;
				version.CreateTime = DateTime.Now;
			}

			// An explicit positive processVer overrides the stored number. Its uniqueness was
			// checked above.
			if (Args.processVer > 0 && version.ProcessVer != Args.processVer)
				version.ProcessVer = Args.processVer;

			// The version gets the same per-language name merge as the process.
			MultilingualString versionName = version.ProcessName;
			for (int i = 0; i < Args.processNameLang.Length; i++)
				versionName.Set(Args.processName[i], Args.processNameLang[i]);
			version.ProcessName = versionName;
			// Copies the final process code, which may have been renamed or generated just above.
			version.ProcessCode = process.ProcessCode;
			version.Define = Args.define;
			version.Diagram = Args.diagram;
			version.Png = png;
			version.ProcessID = process;
			version.Description = Args.description == null ? "" : Args.description;
			version.LastModifierFullID = userFID;
			version.LastModifierFullName = userFName;
			version.LastModifierName = userName;
			version.LastModifyTime = DateTime.Now;
			if (Args.versionId > 0)
				versionService.SaveChanges(version);
			else
				versionService.InsertEntity(version);

			// 流程编码变更后，同步修改其它版本的编码和定义
			if (!string.IsNullOrEmpty(oldProcessCode) && !string.IsNullOrEmpty(Args.processCode) && oldProcessCode != Args.processCode)
			{
				// Finds every version still stored under the old code. The one just saved already
				// carries the new code, so the comparison below skips it.
				Filter oldFilter = Filter.Equal("ProcessCode", oldProcessCode);
				Criteria oldCriteria = new Criteria();
				oldCriteria.SetFilter(oldFilter);
				IList<ProcessVersion> oldVersions = versionService.GetEntityList(oldCriteria);
				for (int i = 0; i < oldVersions.Count; i++)
				{
					if (oldVersions[i] != version && oldVersions[i].ProcessCode != Args.processCode)
					{
						// Define is a large-object property and is expanded before its text is
						// edited. The header is rewritten with the same version number, for
						// example process id="Old" version="3" becomes process id="New"
						// version="3".
						EntityServiceUtils.ExpandLobProperties(versionService.DataSourceName, oldVersions[i], "Define");
						oldVersions[i].Define = oldVersions[i].Define.Replace(
							"process id=\"" + oldVersions[i].ProcessCode + "\" version=\"" + oldVersions[i].ProcessVer + "\"",
							"process id=\"" + Args.processCode + "\" version=\"" + oldVersions[i].ProcessVer + "\"");
						oldVersions[i].ProcessCode = Args.processCode;
						versionService.SaveChanges(oldVersions[i]);
					}
				}
			}

			// Without a number, the version takes one more than the highest number among the
			// process's other versions. The process is reloaded to get its version list. For
			// example, siblings numbered 1, 2 and 4 give 5, and no siblings give 1.
			if (version.ProcessVer <= 0)
			{
				process = processService.GetProcessByCode(new GetProcessByCodeArgs() { processID = process.ID });
				int maxVer = 0;
				for (int i = 0; i < process.ProcessVer.Count; i++)
				{
					if (version.ID != process.ProcessVer[i].ID && maxVer < process.ProcessVer[i].ProcessVer)
						maxVer = process.ProcessVer[i].ProcessVer;
				}
				version.ProcessVer = maxVer + 1;
				versionService.SaveChanges(version);
			}

			// A new process saved without a code has a definition whose header still uses the
			// placeholder id "Process" and the submitted version. The header is rewritten to the
			// generated code and the assigned number, working from Args.define.
			if (Args.processId <= 0 && string.IsNullOrEmpty(Args.processCode))
			{
				version.Define = Args.define.Replace(
					"process id=\"Process\" version=\"" + Args.processVer + "\"",
					"process id=\"" + process.ProcessCode + "\" version=\"" + version.ProcessVer + "\"");
				versionService.SaveChanges(version);
			}

			// Organisation bindings are keyed by the final code and version number, so this call
			// must come after both are settled.
			orgService.Save(new VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessOrgObject.SaveArgs()
			{
				processCode = process.ProcessCode,
				processVer = version.ProcessVer,
				orgFIDs = Args.orgFIDs,
				orgFNames = Args.orgFNames,
				orgScripts = Args.orgScripts
			});
			return new ProcessVersionSaveResult()
			{
				ProcessID = process.ID,
				VersionID = version.ID,
				ProcessCode = process.ProcessCode,
				ProcessVer = version.ProcessVer
			};
		}

		/// <summary>
		/// A missing version counts as deleted and returns true. Otherwise only a Developing
		/// version can be removed, and only when its process has at least two versions. This keeps
		/// every process with at least one version; any other case returns false without deleting.
		/// </summary>
		[Generated]
		protected override Boolean Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.DeleteArgs Args)
		{
			IProcessVersionService service = ServiceFactory.GetService<IProcessVersionService>();
			ProcessVersion version = service.GetEntity(Args.id);
			if (version == null)
				return true;
			Filter filter = Filter.Equal("ProcessID", version.ProcessID);
			Criteria criteria = new Criteria();
			criteria.SetFilter(filter);
			int count = service.GetEntityListCount(criteria);
			if (version.Status != ProcessVersionStatus.Developing || count <= 1)
				return false;
			service.DeleteEntity(Args.id);
			return true;
		}

		/// <summary>
		/// The version is looked up by id or by code only when one of them is given. Diagram and
		/// Define are expanded before they are copied. The file name is the process name in the
		/// default culture.
		/// </summary>
		[Generated]
		protected override VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeResult GetProcessXmlAndNextCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeArgs Args)
		{
			IProcessVersionService service = ServiceFactory.GetService<IProcessVersionService>();
			GetProcessXmlAndNextCodeResult result = new GetProcessXmlAndNextCodeResult();
			if (Args.id > 0 || !string.IsNullOrEmpty(Args.processCode))
			{
				ProcessVersion version = service.GetProcessVersionByCode(new GetProcessVersionByCodeArgs()
				{
					id = Args.id,
					processCode = Args.processCode,
					processVer = Args.processVer
				});
				// A missing version returns null rather than a partly filled result.
				if (version == null)
					return null;
				result.strFileName = version.ProcessID.ProcessName.GetValue(VALRELIO.Runtime.Core.SystemInfo.Instance.DefaultCultureKey);
				EntityServiceUtils.ExpandLobProperties(service.DataSourceName, version, "Diagram", "Define");
				result.ID = version.ID;
				result.ProcessCode = version.ProcessCode;
				result.ProcessVer = version.ProcessVer;
				result.strChartXml = version.Diagram;
				result.strFlowXml = version.Define;
			}
			if (Args.needNextProcessCode)
			{
				IProcessService processService = ServiceFactory.GetService<IProcessService>();
				result.PriorProcessCode = processService.GetNextProcessCode(new GetNextProcessCodeArgs() { iNum = 1 })[0];
			}
			if (Args.needNextProcessVer)
			{
				// The next version number is taken for the newly reserved code when one was
				// requested, otherwise for Args.processCode.
				result.PriorProcessVer = service.GetNextProcessVersion(new GetNextProcessVersionArgs()
				{
					processCode = !string.IsNullOrEmpty(result.PriorProcessCode) ? result.PriorProcessCode : Args.processCode,
					iNum = 1
				})[0];
			}
			return result;
		}
		#region Code
                /// <summary>
        /// 获取一个任务的执行路线
        /// </summary>
        /// <param name="Args">任务ID、数据ID及是否获取任务结点数据</param>
        /// <returns>任务执行路线</returns>
        [Generated]
        protected override ProcessPathResult[] GetProcessPathWayById(GetProcessPathWayByIdArgs Args)
		{
			// With no task ID, the first flow ID registered for the entity code and data ID is
			// used instead. It is parsed from text, so a non-numeric value throws.
			if (Args.taskID <= 0 && !string.IsNullOrEmpty(Args.dataID))
			{
				if (!string.IsNullOrEmpty(Args.entityCode))
				{
					TaskRepositoryEngines.TaskRepositoryEngine taskRepositoryEngine = new TaskRepositoryEngines.TaskRepositoryEngine();
					string[] flowIDs = taskRepositoryEngine.GetFlowID(Args.entityCode, Args.dataID);
					if (flowIDs.Length > 0)
                        Args.taskID = Int64.Parse(flowIDs[0]);
				}
			}
            
            if (Args.taskID <= 0)
				throw new VALRELIOWorkflowBizException("000003$NOT_FOUND_TASK",Args.dataID);

            ProcessPath processRoot = new ProcessPath();
            // The requested task is loaded only to find its FlowID, which identifies the root task
            // of the whole run.
            IQueryEntityService queryTask = (IQueryEntityService)ServiceFactory.GetService(typeof(TaskLocusQuery));
            Filter filter = Filter.Equal("ID", Args.taskID);
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            IList tasks = queryTask.GetEntityList(criteria);
            if (tasks.Count == 0)
                throw new VALRELIOWorkflowBizException("000003$NOT_FOUND_TASK", Args.taskID);
            TaskLocusQuery firstTask = tasks[0] as TaskLocusQuery;

            if (string.IsNullOrEmpty(firstTask.ProcessCode))
                return null;
            
            // firstTask为根节点
            // 以root对象为基准，在查询出所有的taskLocus后保存在processRoot的ChildPath中，
            // 并通过ChildPath和processRoot的Parent属性建立树型结构
            long rootTaskID = firstTask.FlowID;			

            // 流程的根节点waittask，作为任务查询中的第二个开始点
            Filter flowFilter = Filter.Equal("FlowID", rootTaskID);
            // Collects every record of the run except the root, in ascending ID order. The loop
            // below relies on this order, because parent always holds the last non-message,
            // non-flow record handled.
            flowFilter &= Filter.NotEqual("ID", rootTaskID);
            Criteria flowCriteria = new Criteria();
            flowCriteria.SetFilter(flowFilter);
            flowCriteria.AddSortsAsc("ID");
            IList taskList = queryTask.GetEntityList(flowCriteria);
            if (taskList.Count == 0)
                throw new VALRELIOWorkflowBizException("000003$NOT_FOUND_TASK", Args.taskID);
            // The first record in that order gives the code and version of the top-level diagram.
            TaskLocusQuery secondTask = taskList[0] as TaskLocusQuery;

            string processCode = secondTask.ProcessCode;
            int processVer = secondTask.ProcessVersion;

            IQueryEntityService queryService = (IQueryEntityService)ServiceFactory.GetService(typeof(ProcessVersionXmlQuery));
            ProcessVersionXmlQuery tempVersion = QueryProcessVersion(processCode, processVer, queryService);
            string tempXml = tempVersion.Diagram;

            // Each diagram's SimpleRoot element holds the Item children whose id and type
            // attributes are used to classify nodes.
            XDocument processDoc = new XDocument(XDocument.Parse(tempXml));
            
            // These four lists act as a parallel cache: the same index in each describes one
            // loaded diagram. Index 0 is the top-level process.
            List<string> processCodes = new List<string>();
            List<int> processVers = new List<int>();
            List<long> processPKID = new List<long>();
            List<XElement> processNodes = new List<XElement>();

            processCodes.Add(processCode);
            processVers.Add(processVer);
            processPKID.Add(tempVersion.ID);
            processNodes.Add(processDoc.Root.Element("SimpleRoot"));

            processRoot.IsProcess = true;
            processRoot.ChartXml = processNodes[0];
            processRoot.ParentID = 0;
            processRoot.TaskID = rootTaskID;
            processRoot.ProcessVersion = processPKID[0];
            processRoot.ParentUnitCode = "";
            
            // keyID starts as the requested task. It is moved when that task's node is taken over
            // by a subprocess record.
            long keyID = Args.taskID;
            TaskLocusQuery parent = null;

            // 把taskLocus数据保存到ChildPath中
            foreach (TaskLocusQuery taskLocus in taskList)
            {
                // Message records are not part of the path and are skipped.
                if (taskLocus.MessageKind == MessageKind.Message)
                    continue;
                if (taskLocus.Kind == TaskKind.Flow)
                {
                    // Cache lookup: a hit needs the code and the version to be found at the same
                    // index. On a miss the diagram is loaded and appended. For example, with codes
                    // [A] and versions [1], a record for B version 2 misses and is stored at index
                    // 1.
                    int index = processCodes.IndexOf(taskLocus.ProcessCode);
                    int indexVer = processVers.IndexOf(taskLocus.ProcessVersion);
                    if (index == -1 || indexVer != index)
                    {
                        tempVersion = QueryProcessVersion(taskLocus.ProcessCode, taskLocus.ProcessVersion, queryService);
                        tempXml = tempVersion.Diagram;

                        processDoc = new XDocument(XDocument.Parse(tempXml));

                        processCodes.Add(taskLocus.ProcessCode);
                        processVers.Add(taskLocus.ProcessVersion);
                        processPKID.Add(tempVersion.ID);
                        processNodes.Add(processDoc.Root.Element("SimpleRoot"));

                        index = processCodes.Count - 1;
                    }
                    // A Flow record starts a subprocess. Its node is the one built for the
                    // previous non-flow record, so parent must already be set.
                    ProcessPath pp = processRoot.GetProcessPathById(parent.ID);
                    // Only a node whose type maps to a value above -1 becomes a container that
                    // carries the sub-diagram.
                    if (pp.NodeType > -1)
                    {
                        pp.IsProcess = true;
                        pp.ChartXml = processNodes[index];
                        pp.ProcessVersion = processPKID[index];
                    }
                    // The node's TaskID is replaced by the flow record's ID so that later records
                    // naming this flow as ParentID find the node. If the key pointed at the node,
                    // it follows along.
                    if(keyID == pp.TaskID)
                        keyID = taskLocus.ID;

                    pp.TaskID = taskLocus.ID;

                }
                else
                {
                    PathWayNodeTip pt = new PathWayNodeTip();
                    // Without getNode, only records with no executor or an executor ID ending in
                    // ".S" are kept, and each gets a tooltip. SubmitID is the formatted create
                    // time followed by the creator's full ID.
                    if (!Args.getNode)
                    {
                        if (taskLocus.ExecutorFullID != null && !taskLocus.ExecutorFullID.EndsWith(".S"))
                            continue;
                        pt.SubmitID = taskLocus.CreateTime.ToString("yyyy-MM-dd HH:mm:ss")+taskLocus.CreatorFullID;
                        pt.SubmitUsr = taskLocus.CreatorName;
                        pt.SubmitTime = taskLocus.CreateTime;
                        // DateTime.MinValue marks an unset time, so the tip's limit and deal times
                        // are only filled when a real value exists.
                        if (taskLocus.LimitTime != DateTime.MinValue)
                            pt.LimitTime = taskLocus.LimitTime;
                        pt.Canceled = taskLocus.Status == VALRELIO.Workflow.Tasks.Entities.TaskStatus.Canceled;
                        pt.DealUsr = FormatUsrName(taskLocus.ExecutorFullName);
						pt.DealUsrID = taskLocus.ExecutorFullID;
                        if (taskLocus.EndTime != DateTime.MinValue)
                            pt.DealTime = taskLocus.EndTime;
                        pt.DealResult = taskLocus.Result;
                        pt.DealRemark = taskLocus.Remark;
                    }
                    // If the parent node is missing, lower IDs are tried in turn. For example,
                    // with root 100 and ParentID 105, IDs 104 down to 99 are tried before giving
                    // up.
                    ProcessPath p = processRoot.GetProcessPathById(taskLocus.ParentID);
                    //容错测试子流程
                    int i = 0;
                    while (p == null && i <= taskLocus.ParentID - rootTaskID)
                    {
                        i++;
                        p = processRoot.GetProcessPathById(taskLocus.ParentID - i);
                    }
                    // The status is captured before climbing, because the climb below moves p to a
                    // container node.
                    string parentstatus = p == null ? "" : p.TaskStatus;
                    // Climbs to the nearest process container, whose ChartXml is the diagram that
                    // holds this unit.
                    for (; p!=null && !p.IsProcess; p = p.Parent) ;
                    ProcessPath pathWay = new ProcessPath();
                    pathWay.IsProcess = false;
                    pathWay.TaskID = taskLocus.ID;
					pathWay.UnitCode = taskLocus.UnitCode;
					pathWay.UnitName = taskLocus.UnitName;
					pathWay.Status = GetProcessPathWayStatus(taskLocus.Status);
                    // A record that follows a transferred record inherits the Transed status.
                    if (parent != null && parent.Status == VALRELIO.Workflow.Tasks.Entities.TaskStatus.Transed)
                        pathWay.TaskStatus = VALRELIO.Workflow.Tasks.Entities.TaskStatus.Transed.Value;
                    pathWay.Tip = pt;
                    pathWay.ParentID = taskLocus.ParentID;
                    pathWay.Parent = p;
                    // A unit code missing from the container's diagram gives a null type, which
                    // GetToolTipType maps to -2.
                    pathWay.UnitType = GetNodeTypeById(pathWay.UnitCode, p.ChartXml);
                    pathWay.NodeType = GetToolTipType(pathWay.UnitType);
                    if (!Args.getNode)
                        pathWay.Tip.Transed = (parentstatus == VALRELIO.Workflow.Tasks.Entities.TaskStatus.Transed.Value);
                    p.ChildPath.Add(pathWay);
                    // Builds a dotted path of container unit codes. For example, a container "S2"
                    // inside container "S1" gives its children "S1.S2". Children of the root get
                    // "" because the root has no unit code.
                    if (!string.IsNullOrEmpty(p.UnitCode))
                        pathWay.ParentUnitCode = (string.IsNullOrEmpty(p.ParentUnitCode) ? "" : p.ParentUnitCode+ ".") + p.UnitCode;
                    else
                        pathWay.ParentUnitCode = "";
                    parent = taskLocus;
                }
            }
            
            ProcessPath keyPP = processRoot.GetProcessPathById(keyID);
            // The key node uses the same step-down fallback as the parent lookup. The key's
            // ParentUnitCode then tells the flattening which container it sits in.
            int j = 0;
            //容错测试子流程
            while (keyPP == null && j <= keyID - rootTaskID)
            {
                j++;
                keyPP = processRoot.GetProcessPathById(keyID - j);
            }
            
            //处理并合并节点
            List<ProcessPathResult> result = new List<ProcessPathResult>();
            processRoot.ToProcessPathResult(false, keyPP.ParentUnitCode, ref result);
            return result.ToArray();
		}

		/// <summary>
		/// Scans only the direct Item children and returns the type of the first one with a
		/// matching id, or null when none matches.
		/// </summary>
		private string GetNodeTypeById(string id, XElement xml)
		{
			foreach (XElement ele in xml.Elements("Item"))
			{
				if (ele.Attribute("id").Value == id)
					return ele.Attribute("type").Value;
			}
			return null;
		}
		/// <summary>
		/// Maps a diagram node type to a tooltip kind: -2 for no type, -1 for SubProcess, 1 for the
		/// listed events, gateways, automatic tasks and tips, 2 for CallActivity and 0 for anything
		/// else. The path builder uses the value above -1 as its container test.
		/// </summary>
		private int GetToolTipType(string nodeType)
		{
			if (string.IsNullOrEmpty(nodeType))
				return -2;
			switch (nodeType)
			{
				case "SubProcess":
					return -1;
				case "StartEvent":
				case "EndEvent":
				case "ConditionGateway":
				case "ServiceTask":
				case "ConditionActivity":
				case "ScriptTask":
                case "ExclusiveGateway":
                case "ParallelGateway":
                case "ThrowEvent":
                case "CatchEvent":
                case "ComplexGateway":
                case "Tips":
					return 1;
				case "CallActivity":
					return 2;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Matches the exact code and version and returns the first row. It throws when none is
		/// found. The caller must pass queryService, because the filter is run on it directly.
		/// </summary>
		private ProcessVersionXmlQuery QueryProcessVersion(string processCode, int processVersion, IQueryEntityService queryService = null)
		{
			Filter filter = Filter.Equal("ProcessCode", processCode);
			filter &= Filter.Equal("ProcessVer", processVersion);
			Criteria criteria = new Criteria();
			criteria.SetFilter(filter);
			IList processes = queryService.GetEntityList(criteria);
			if (processes.Count == 0)
				throw new VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", processCode + "|" + processVersion);
			return processes[0] as ProcessVersionXmlQuery;
		}

		/// <summary>
		/// Standby, Running, Waiting and Paused tasks map to 1, meaning still active. Every other
		/// status maps to 2.
		/// </summary>
		private int GetProcessPathWayStatus(TaskStatus status)
		{
			return (status == TaskStatus.Standby || status == TaskStatus.Running || status == TaskStatus.Waiting || status == TaskStatus.Paused) ? 1 : 2;
		}

		protected override VALRELIOHttpFile GetProcessPathWayPngById(GetProcessPathWayPngByIdArgs Args)
		{
			IProcessVersionService service = ServiceFactory.GetService<IProcessVersionService>();
			// The version is found by ID through GetProcessVersionByCode, which throws when it is
			// missing. The Png large object is expanded before it is returned.
			ProcessVersion version = this.GetProcessVersionByCode(new GetProcessVersionByCodeArgs(){ id = Args.processVersionID });
			EntityServiceUtils.ExpandLobProperties(service.DataSourceName, version, "Png");
			return new VALRELIOHttpFile() 
            {
				Content = version.Png,
				MimeType = "image/png"
			};
		}

		/// <summary>
		/// Finds the version by ID or by code, taking the highest version when only the code is
		/// given. Any failure is swallowed and an empty file with no content or MIME type is
		/// returned.
		/// </summary>
		protected override VALRELIOHttpFile GetProcessPngByCode(GetProcessPngByCodeArgs Args)
		{
			VALRELIOHttpFile result = new VALRELIOHttpFile();
			try
			{
				IProcessVersionService service = ServiceFactory.GetService<IProcessVersionService>();
				ProcessVersion version = this.GetProcessVersionByCode(new GetProcessVersionByCodeArgs() 
                {
					id = Args.ProcessVersionID,
					processCode = Args.ProcessCode
				});
				EntityServiceUtils.ExpandLobProperties(service.DataSourceName, version, "Png");
				result.Content = version.Png;
				result.MimeType = "image/png";
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Reads the status enum from the metadata engine and returns its items with alias and
		/// description in the default culture. If the enum is not found, an empty array is
		/// returned.
		/// </summary>
		protected override EnumDataType[] GetAllProcessVersionStatus(GetAllProcessVersionStatusArgs Args)
		{
			List<EnumDataType> result = new List<EnumDataType>();
			VALRELIO.Runtime.Metadata.Engine.IMetadataEngine engine = MetadataHelper.GetEngine();
			VALRELIO.Runtime.Metadata.Model.Enums.IEnumInfo enumInfo = engine.TryGetObject("VALRELIO.Workflow.Processes.ProcessVersionStatus") as VALRELIO.Runtime.Metadata.Model.Enums.IEnumInfo;
			if (enumInfo != null)
			{
				for (int i = 0; i < enumInfo.Items.Count; i++)
				{
					EnumDataType item = new EnumDataType();
					item.Name = enumInfo.Items[i].Name;
                    item.Alias = enumInfo.Items[i].Alias.GetValue(VALRELIO.Runtime.Core.SystemInfo.Instance.DefaultCulture);
					item.Value = enumInfo.Items[i].Value;
                    item.Description = enumInfo.Items[i].Description.GetValue(VALRELIO.Runtime.Core.SystemInfo.Instance.DefaultCulture);
					result.Add(item);
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// A positive ID loads that row. Otherwise the code is matched, plus the version when
		/// processVer is positive. The descending ProcessVer sort makes the first row the highest
		/// matching version. An empty match throws in both branches.
		/// </summary>
		protected override ProcessVersion GetProcessVersionByCode(GetProcessVersionByCodeArgs Args)
		{
			IProcessVersionService versionService = ServiceFactory.GetService<IProcessVersionService>();
            ProcessVersion result = null;
			if (Args.id > 0)
			{
				result = versionService.GetEntity(Args.id);
				if (result == null)
					throw new VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS",Args.id);
			}
			else
			{
				Filter filter = Filter.Equal("ProcessCode", Args.processCode);
				if (Args.processVer > 0)
					filter = filter & Filter.Equal("ProcessVer", Args.processVer);
				Criteria criteria = new Criteria();
				criteria.SetFilter(filter);
				criteria.AddSortsDesc("ProcessVer");
				IList<ProcessVersion> processes = versionService.GetEntityList(criteria);
				if (processes == null || processes.Count == 0)
					throw new VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS",Args.processCode + (Args.processVer > 0 ? Args.processVer + "" : ""));
                result = processes[0];
			}
            return result;
		}

		/// <summary>
		/// A positive versionId leaves that row out, so a version that keeps its own number is not
		/// reported as a duplicate.
		/// </summary>
		protected override Boolean IsRepeatProcessVersion( IsRepeatProcessVersionArgs Args)
		{
			IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService(typeof(ProcessVersionQuery));
			Filter filter = Filter.Equal("ProcessCode", Args.processCode);
			filter &= Filter.Equal("ProcessVer", Args.processVersion);
			if (Args.versionId > 0)
				filter &= Filter.NotEqual("ID", Args.versionId);
			Criteria criteria = new Criteria();
			criteria.SetFilter(filter);
			return service.GetEntityListCount(criteria) > 0;
		}

		/// <summary>
		/// Reserves iNum consecutive numbers from a sequence kept separately for each process code.
		/// For example, a first value of 7 with iNum 3 returns [7, 8, 9]. Each value is cast to
		/// int.
		/// </summary>
		protected override int[] GetNextProcessVersion(GetNextProcessVersionArgs Args)
		{
			int[] versions = new int[Args.iNum];
			long firstVersion = EntityServiceUtils.GetNextSequence("VALRELIO.Workflow.Processes.ProcessVersion.ProcessVer." + Args.processCode, Args.iNum);
			for (int i = 0; i < versions.Length; i++)
				versions[i] = (int)firstVersion + i;
			return versions;
		}

		private string FormatUsrName(string strFullName)
		{
			//注册模式处理人获取
			if (string.IsNullOrEmpty(strFullName))
				return "";
			// Keeps the text after the last "/". With no slash, LastIndexOf gives -1 and the whole
			// string is kept; for example, "Org/Dept/Name" gives "Name".
			int index = strFullName.LastIndexOf("/");
			return strFullName.Substring(index + 1);
        }
        #endregion
    }
}

/*
 * Implements the business service for workflow process definitions. It pages and filters process
 * lists, checks codes, issues new codes and reports status names. It also moves a process between
 * deployed and disabled, and it handles running instances first. Deploy and Disable act on running
 * instances through the runtime service, then call the shared UpdateProcessToDeployed or
 * UpdateProcessToDisabled helpers, which change the process through the workflow engine's
 * repository service. Several methods call back into IProcessService, for example GetProcessByCode
 * and GetAllProcessStatus, so their lookup and not-found rules carry over to the callers. Status
 * names come from the "VALRELIO.Workflow.Processes.ProcessStatus" enum metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALRELIO.Runtime;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Configs;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Xml;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Workflow.Common.Services;
using VALRELIO.Workflow.Tasks.Entities;

namespace VALRELIO.Workflow.Processes.Services
{
    /// <summary>
    /// The attribute registers this class under the process metadata name as a Service runtime
    /// type, so ServiceFactory can hand it out as IProcessService.
    /// </summary>
    [Business("VALRELIO.Workflow.Processes.Process", MetadataRuntimeType.Service)]
    public class ProcessService : AbstractProcessService
    {
        /// <summary>
        /// Builds one AND-ed filter from the query arguments, adds a sort order with a stable
        /// tiebreak, and returns one page of ProcessQuery rows.
        /// </summary>
        protected override IPagedList<Entities.ProcessQuery> Query(Biz.Processes.JsonDataType.ProcessObject.QueryArgs Args)
        {
            // 声明实体查询服务
            IQueryEntityService QueryEntityService =
                ServiceFactory.GetService(typeof(Entities.ProcessQuery)) as IQueryEntityService;
            // 模块类型过滤
            Filter filter = Filter.Like("ModuleFullCode", Args.moduleFullCode + '%');
            // 流程种类过滤
            if (!string.IsNullOrEmpty(Args.kind))
            {
                // Kind is matched exactly, while the module code above is matched as a prefix. A
                // null moduleFullCode concatenated with '%' gives "%", which matches every module.
                filter &= Filter.Equal("Kind", Args.kind);
            }
            // 关键字过滤
            GroupFilter groupFilter = null;
            // groupFilter starts as null, so a group is only created when a keyword is given. An
            // empty keyword adds no name or code condition at all.
            if (!string.IsNullOrEmpty(Args.PagerSearch.searchKeyWord))
            {
                if (groupFilter == null)
                {
                    groupFilter = Filter.Group(GroupFilterType.Or);
                }
                // The keyword is matched anywhere in the process name, using the default culture's
                // text, OR anywhere in the code. For example, "Leave" matches a name "Annual
                // Leave" or a code "LeaveFlow".
                groupFilter.AddFilter(Filter.Like("ProcessName",
                    Args.PagerSearch.searchKeyWord, SystemInfo.Instance.DefaultCultureKey, MatchMode.Anywhere));
                groupFilter.AddFilter(Filter.Like("ProcessCode", Args.PagerSearch.searchKeyWord, null, MatchMode.Anywhere));
            }
            // The OR group is AND-ed with the module, kind and status conditions. A keyword
            // therefore narrows the result and never widens it.
            if (groupFilter != null)
            {
                filter &= groupFilter;
            }
            // 状态查询
            if (! string.IsNullOrEmpty(Args.searchStatus))
            {
                // Turns the status text from the request into the ProcessStatus value, using the
                // same metadata enum name that GetAllProcessStatus reads.
                Entities.ProcessStatus status = (Entities.ProcessStatus)EnumFactory.ValueOf("VALRELIO.Workflow.Processes.ProcessStatus", Args.searchStatus);
                filter &= Filter.Equal("Status",status);   
            }

            // 排序
            if (string.IsNullOrEmpty(Args.PagerSearch.orderKey))
            {
                // The default sort is written back into Args.PagerSearch, so the tiebreak check
                // below sees "LastModifyTime" when the caller gave no key.
                Args.PagerSearch.orderKey = "LastModifyTime";
            }
            // 查询条件
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            // Only the one sort key supplied by the caller, or the default, is applied, in the
            // caller's direction.
            if (Args.PagerSearch.isAsc)
            {
                criteria.AddSortsAsc(Args.PagerSearch.orderKey);
            }
            else
            {
                criteria.AddSortsDesc(Args.PagerSearch.orderKey);
            }
            // 如果排序字段是修改时间的话，那么同时按照ID排序：否则以修改时间排序时，ID顺序是错乱的
            if (Args.PagerSearch.orderKey == "LastModifyTime")
            {
                // The ID tiebreak uses the same direction as the time sort. Rows with equal modify
                // times then keep a fixed order from page to page.
                if (Args.PagerSearch.isAsc)
                {
                    criteria.AddSortsAsc("ID");
                }
                else
                {
                    criteria.AddSortsDesc("ID");
                }
            }

            // needCount is passed through to the paging call, so the caller decides whether a
            // total count is computed.
            return QueryEntityService.GetPagedEntityList(criteria,
                Args.PagerSearch.pageSize, Args.PagerSearch.pageIndex, Args.PagerSearch.needCount) as IPagedList<Entities.ProcessQuery>;
        }

        /// <summary>
        /// Deletes a process by ID, but only when its status is Developing or Disabled.
        /// </summary>
        protected override bool Delete(Biz.Processes.JsonDataType.ProcessObject.DeleteArgs Args)
        {
            // 声明流程定义实体
            IProcessService ProcessService = ServiceFactory.GetService<IProcessService>();
            // 声明流程定义版本实体
            IProcessVersionService ProcessVersionService = ServiceFactory.GetService<IProcessVersionService>();

            // 获取指定流程
            Entities.Process entity = ProcessService.GetEntity(Args.id);
            // 指定流程不存在
            if (entity == null)
            {
                // A missing ID raises the NOT_FOUND_PROCESS business error instead of returning
                // false. The method returns true or throws.
                throw new Biz.VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", Args.id);
            }
            // 当且仅当是开发中或者废弃可以删除
            if (entity.Status != Processes.Entities.ProcessStatus.Developing
                && entity.Status != Processes.Entities.ProcessStatus.Disabled)
            {
                // A process in any other status, such as Deployed, is refused with
                // CAN_NOT_DEL_PROCESS and nothing is deleted.
                throw new Biz.VALRELIOWorkflowBizException("000007$CAN_NOT_DEL_PROCESS", Args.id);
            }
            // 删除流程定义
            ProcessService.DeleteEntity(Args.id);

            return true;
        }

        /// <summary>
        /// Deploys the process only when it has no instances in Running status. The result gives
        /// the count of those instances either way, so the caller can tell whether the deploy
        /// happened.
        /// </summary>
        protected override Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployResult CheckAndDeploy(Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployArgs Args)
        {
            IQueryEntityService instanceQueryService =
                ServiceFactory.GetService(typeof(Workflow.ProcessInstances.Entities.ProcessInstanceQuery)) as IQueryEntityService;
            // 定义实体过滤：流程编码 和 状态
            Filter instanceFilter = Filter.Equal("ProcessCode", Args.processCode);
            // Instances are filtered by ProcessCode only, not by version, so a running instance of
            // any version blocks the automatic deploy.
            instanceFilter &= Filter.Equal("Status", TaskStatus.Running);  //流程实例状态
            Criteria criteria = new Criteria();
            criteria.SetFilter(instanceFilter);
            // 返回结果
            Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployResult result =
                new Biz.Processes.JsonDataType.ProcessObject.CheckAndDeployResult();
            int instancecount = instanceQueryService.GetEntityListCount(criteria);
            // With one or more running instances nothing changes here. The caller is expected to
            // choose how to handle them and call Deploy.
            if (instancecount == 0)
            {
                UpdateProcessToDeployed(Args.processCode);
            }
            result.ProcessCode = Args.processCode;
            result.ProcessInstanceCount = instancecount;
            return result;
        }

        /// <summary>
        /// 修改流程到发布状态
        /// </summary>
        /// <param name="processCode"></param>
        private void UpdateProcessToDeployed(string processCode)
        {
            // Looks up the process by code. processID is -1, which sends GetProcessByCode down its
            // code branch, because that branch is taken when the ID is not positive.
            var processService = ServiceFactory.GetService<IProcessService>();
            Entities.Process process = processService.GetProcessByCode(new Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs() {
                processID = -1, processCode = processCode
            });

            if (process == null)
            {
                throw new Biz.VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", processCode);
            }

            // 声明流程定义版本实体
            IProcessVersionService w_ProcessVersionService = ServiceFactory.GetService<IProcessVersionService>();
            // A version lookup must also succeed before deploying. Without a matching version
            // record the helper throws NOT_FOUND_PROCESSVERSION and the engine is not called.
            Entities.ProcessVersion w_ProcessVersion = w_ProcessVersionService.GetProcessVersionByCode(new Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessVersionByCodeArgs()
            {
                id = -1, processCode = processCode, processVer = -1
            });
            // 流程定义版本不存在
            if (w_ProcessVersion == null)
            {
                throw new Biz.VALRELIOWorkflowBizException("000008$NOT_FOUND_PROCESSVERSION", processCode);
            }
            // The engine's repository service carries out the deploy. The process code and 0 are
            // passed to it as shown.
            var workflowService = Workflow.WorkflowEngines.Service.WorkflowServiceFactory.GetWorkflowService(false);
            var processRepositoryService = workflowService.GetProcessRepositoryService();
            processRepositoryService.DeployProcess(processCode, 0);
        }

        /// <summary>
        /// Deploys the newest version after handling existing instances in the way chosen by
        /// SelType. It returns false for bad arguments or when the newest version is already
        /// deployed.
        /// </summary>
        protected override bool Deploy(Biz.Processes.JsonDataType.ProcessObject.DeployOption Args)
        {
            var runtimeService = ServiceFactory.GetService<VALRELIO.Workflow.ProcessInstances.Services.IRuntimeService>();
            // 参数错误
            if (Args == null || Args.DeployItemList == null)
            {
                // A null option or a null item list returns false before any query or state
                // change.
                return false;
            }

            // 声明流程定义版本实体
            IQueryEntityService QueryEntityService =
                ServiceFactory.GetService(typeof(Entities.ProcessVersionQuery)) as IQueryEntityService;
            // 定义实体过滤：流程编码
            Filter Filter = Filter.Equal("ProcessCode", Args.ProcessCode);
            // 查询条件
            Criteria criteria = new Criteria();
            criteria.SetFilter(Filter);
            // Versions are sorted by ProcessVer in descending order, so index 0 is always the
            // highest version number of this process code.
            criteria.AddSortsDesc("ProcessVer");
            var processVersions = QueryEntityService.GetEntityList(criteria) as IList<Entities.ProcessVersionQuery>;
            if ((processVersions == null) || (processVersions.Count == 0))
            {
                // A process code with no version rows is reported as NOT_FOUND_PROCESS.
                throw new Biz.VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", Args.ProcessCode);
            }

            // If the highest version is already Deployed, the method returns false and no
            // instances are touched.
            if (processVersions[0].Status == Processes.Entities.ProcessVersionStatus.Deployed)
            {
                return false;
            }
            // Finds the first Developing version in descending order, that is, the
            // highest-numbered one. For example, with versions 3 (Developing), 2 (Deployed) and 1
            // (Disabled), developingIndex is 0 and instances move to version 3.
            int developingIndex = -1;
            for (int i = 0; i < processVersions.Count; i++)
            {
                if (processVersions[i].Status == Processes.Entities.ProcessVersionStatus.Developing)
                {
                    developingIndex = i;
                    break;
                }
            }
            // When there is no Developing version, no instance handling is done, but the process
            // is still deployed below.
            if (developingIndex != -1)
            { 
                // SelType values other than 0, 1, 3 and 4 match no case, so running instances are
                // left as they are.
                switch (Args.SelType)
                {
                    case 0:   //废弃当前版本，切换到新版本
                    // Case 0 moves every instance of the process code onto the developing version.
                    // No version or instance subset is given.
                    runtimeService.SetInstanceNewVersionByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.SetInstanceNewVersionByProcessArgs() {
                            newProcessCode = processVersions[developingIndex].ProcessCode,
                            processCode =Args.ProcessCode, newProcessVersion = processVersions[developingIndex].ProcessVer
                        });
                        break;
                    case 1:   //停止所有版本实例，继续运行
                        // Case 1 ends every instance of the process code, whatever its version.
                        runtimeService.EndInstanceByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs() {
                            processCode = Args.ProcessCode
                        });
                        break;
                    case 3:    //部分版本
                        // Case 3 works per item on version lists. Items with empty Vers are
                        // skipped. Type 0 ends instances of those versions, Type 1 moves them to
                        // the developing version, and any other Type is ignored.
                        for (int i=0;i< Args.DeployItemList.Count;i++)
                        {
                            if (!string.IsNullOrEmpty(Args.DeployItemList[i].Vers))
                            {
                                if (Args.DeployItemList[i].Type == 0)
                                {
                                    runtimeService.EndInstanceByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs() {
                                        processCode = Args.ProcessCode,
                                        sProcessVers = Args.DeployItemList[i].Vers
                                    });
                                }else if (Args.DeployItemList[i].Type == 1) {
                                    runtimeService.SetInstanceNewVersionByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.SetInstanceNewVersionByProcessArgs() {
                                        processCode = Args.ProcessCode,
                                        sProcessVers = Args.DeployItemList[i].Vers,
                                        newProcessCode = processVersions[developingIndex].ProcessCode,
                                        newProcessVersion = processVersions[developingIndex].ProcessVer
                                    });
                                }

                            }
                        }
                        break;
                    case 4: //部分流程实例
                        // Case 4 uses the same Type rules as case 3, but it targets the instance
                        // list in Instances instead of version numbers.
                        for (int i = 0; i < Args.DeployItemList.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(Args.DeployItemList[i].Instances))
                            {
                                if (Args.DeployItemList[i].Type == 0)
                                {
                                    runtimeService.EndInstanceByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs() {
                                        processCode = Args.ProcessCode,sInstances = Args.DeployItemList[i].Instances
                                    });
                                }
                                else if (Args.DeployItemList[i].Type == 1)
                                {
                                    runtimeService.SetInstanceNewVersionByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.SetInstanceNewVersionByProcessArgs() {
                                        processCode = Args.ProcessCode,
                                        sInstances = Args.DeployItemList[i].Instances,
                                        newProcessCode = processVersions[developingIndex].ProcessCode,
                                        newProcessVersion = processVersions[developingIndex].ProcessVer
                                    });
                                }

                            }
                        }
                        break;
                }
            }
            // Runs after instance handling whatever branch was taken. It throws if the process or
            // a version record cannot be found.
            UpdateProcessToDeployed(Args.ProcessCode);
            return true;
        }

        /// <summary>
        /// Mirrors CheckAndDeploy: the process is undeployed only when it has no instances in
        /// Running status, and the count is always returned.
        /// </summary>
        protected override Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableResult CheckAndDisable(Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableArgs Args)
        {
            IQueryEntityService instanceQueryService =
                ServiceFactory.GetService(typeof(Workflow.ProcessInstances.Entities.ProcessInstanceQuery)) as IQueryEntityService;
            // 定义实体过滤：流程编码 和 状态
            Filter instanceFilter = Filter.Equal("ProcessCode", Args.processCode);
            // As in CheckAndDeploy, running instances of any version of this code count and block
            // the automatic disable.
            instanceFilter &= Filter.Equal("Status", TaskStatus.Running);  //流程实例状态
            Criteria criteria = new Criteria();
            criteria.SetFilter(instanceFilter);
            // 返回结果
            Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableResult result =
                new Biz.Processes.JsonDataType.ProcessObject.CheckAndDisableResult();
            int instancecount = instanceQueryService.GetEntityListCount(criteria);
            if (instancecount == 0)
            {
                // The caller sees a non-zero ProcessInstanceCount when the disable was not done
                // and Disable is needed.
                UpdateProcessToDisabled(Args.processCode);
            }
            result.ProcessCode = Args.processCode;
            result.ProcessInstanceCount = instancecount;
            return result;
        }

        /// <summary>
        /// 修改流程到停用状态
        /// </summary>
        /// <param name="processCode"></param>
        private void UpdateProcessToDisabled(string processCode)
        {
            // The code lookup and version check match UpdateProcessToDeployed, so both helpers
            // throw the same errors for a missing process or version.
            var processService = ServiceFactory.GetService<IProcessService>();
            Entities.Process process = processService.GetProcessByCode(new Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs()
            {
                processID = -1,
                processCode = processCode
            });

            if (process == null)
            {
                throw new Biz.VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", processCode);
            }

            // 声明流程定义版本实体
            IProcessVersionService w_ProcessVersionService = ServiceFactory.GetService<IProcessVersionService>();
            Entities.ProcessVersion w_ProcessVersion = w_ProcessVersionService.GetProcessVersionByCode(new Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessVersionByCodeArgs()
            {
                id = -1, processCode = processCode, processVer = -1
            });
            // 流程定义版本不存在
            if (w_ProcessVersion == null)
            {
                throw new Biz.VALRELIOWorkflowBizException("000008$NOT_FOUND_PROCESSVERSION", processCode);
            }
            // The engine's repository UnDeployProcess does the state change, with the same
            // arguments as the deploy helper.
            var workflowService = Workflow.WorkflowEngines.Service.WorkflowServiceFactory.GetWorkflowService(false);
            var processRepositoryService = workflowService.GetProcessRepositoryService();
            processRepositoryService.UnDeployProcess(processCode, 0);
        }

        /// <summary>
        /// Disables the process after ending the instances picked by SelType. Unlike Deploy, it
        /// never moves instances to another version.
        /// </summary>
        protected override bool Disable(Biz.Processes.JsonDataType.ProcessObject.DisableOption Args)
        {
            var runtimeService = ServiceFactory.GetService<VALRELIO.Workflow.ProcessInstances.Services.IRuntimeService>();
            // 参数错误
            if (Args == null || Args.DisableItemList == null)
            {
                // A null option or a null item list returns false with no change made.
                return false;
            }
            // Case 0 and any other unmatched SelType leave instances running and only undeploy the
            // process.
            switch (Args.SelType)
            {
                case 1:   //停止所有版本实例，继续运行
                    runtimeService.EndInstanceByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs()
                    {
                        processCode = Args.ProcessCode
                    });
                    break;
                case 3:    //部分版本
                    for (int i = 0; i < Args.DisableItemList.Count; i++)
                    {
                        // Items with empty Vers are skipped, and only Type 0 items end instances.
                        // Type 1 has no migration target here, so it does nothing.
                        if (!string.IsNullOrEmpty(Args.DisableItemList[i].Vers))
                        {
                            if (Args.DisableItemList[i].Type == 0)
                            {
                                runtimeService.EndInstanceByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs() {
                                    processCode = Args.ProcessCode,
                                    sProcessVers = Args.DisableItemList[i].Vers
                                });
                            }
                        }
                    }
                    break;
                case 4:   //部分流程实例
                    for (int i = 0; i < Args.DisableItemList.Count; i++)
                    {
                        // Same as case 3, but it uses the Instances list of each item.
                        if (!string.IsNullOrEmpty(Args.DisableItemList[i].Instances))
                        {
                            if (Args.DisableItemList[i].Type == 0)
                            {
                                runtimeService.EndInstanceByProcess(new Biz.ProcessInstances.JsonDataType.RuntimeObject.EndInstanceByProcessArgs() {
                                    processCode = Args.ProcessCode,
                                    sInstances = Args.DisableItemList[i].Instances
                                });
                            }
                        }
                    }
                    break;
            }
            // Always reached after the switch. It throws if the process or a version record cannot
            // be found.
            UpdateProcessToDisabled(Args.ProcessCode);
            return true;
        }

        /// <summary>
        /// 获取流程所有状态
        /// </summary>
        /// <returns></returns>
        protected override Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] GetAllProcessStatus(Biz.Processes.JsonDataType.ProcessObject.GetAllProcessStatusArgs Args)
        {
            // 业务实体
            var w_ResultEntitys = new List<Biz.Processes.JsonDataType.MetadataObject.EnumDataType>();

            // 查询枚举信息
            Runtime.Metadata.Engine.IMetadataEngine w_Engine = Runtime.DataObject.MetadataHelper.GetEngine();
            // TryGetObject is used, and a missing or non-enum metadata entry leads to an empty
            // array instead of an exception.
            Runtime.Metadata.Model.Enums.IEnumInfo w_EnumInfo = w_Engine.TryGetObject("VALRELIO.Workflow.Processes.ProcessStatus")
                as Runtime.Metadata.Model.Enums.IEnumInfo;

            if (w_EnumInfo != null)
            {
                // Each enum item maps to one result in metadata order. Alias and Description are
                // taken in the default culture, and Value is what the status lookups below compare
                // against.
                for (int i = 0; i < w_EnumInfo.Items.Count; i++)
                {
                    Biz.Processes.JsonDataType.MetadataObject.EnumDataType w_ResultEntity =
                        new Biz.Processes.JsonDataType.MetadataObject.EnumDataType();

                    w_ResultEntity.Name = w_EnumInfo.Items[i].Name;
                    w_ResultEntity.Alias = w_EnumInfo.Items[i].Alias.GetValue(SystemInfo.Instance.DefaultCulture);
                    w_ResultEntity.Value = w_EnumInfo.Items[i].Value;
                    w_ResultEntity.Description = w_EnumInfo.Items[i].Description.GetValue(SystemInfo.Instance.DefaultCulture);

                    w_ResultEntitys.Add(w_ResultEntity);
                }
            }

            // Returns an empty array, not null, when there are no items.
            return w_ResultEntitys.ToArray();
        }

        /// <summary>
        /// Finds a process by ID when processID is positive, and by code otherwise. Both branches
        /// throw NOT_FOUND_PROCESS instead of returning null.
        /// </summary>
        protected override VALRELIO.Workflow.Processes.Entities.Process GetProcessByCode(Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs Args)
        {
            var processService = ServiceFactory.GetService<IProcessService>();
            Entities.Process process = null;
            // A processID of 0 or -1 falls through to the code lookup. Helpers in this class pass
            // -1 to force that path.
            if (Args.processID > 0)
            {
                process = processService.GetEntity(Args.processID);
                if (process == null)
                {
                    throw new Biz.VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", Args.processID);
                }
            }
            else
            {
                Filter filter = Filter.Equal("ProcessCode", Args.processCode);
                
                Criteria Criteria = new Criteria();
                Criteria.SetFilter(filter);
                var processList = processService.GetEntityList(Criteria);
                if ((processList == null) || (processList.Count == 0))
                {
                    throw new Biz.VALRELIOWorkflowBizException("000001$NOT_FOUND_PROCESS", Args.processCode);
                }
                // If several rows share the code, the first one returned is used. No sort is set,
                // so the choice follows the store's order.
                process = processList[0];
            }

            return process;
        }

        /// <summary>
        /// Returns the process name in the default culture, or null when the lookup fails.
        /// </summary>
        protected override string GetProcessNameById(Biz.Processes.JsonDataType.ProcessObject.GetProcessNameByIdArgs Args)
        {
            var processService = ServiceFactory.GetService<IProcessService>();
            try
            {
                // GetProcessByCode throws when nothing is found. The catch below turns that, and
                // any other exception, into a null result.
                var process = processService.GetProcessByCode(new Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs() {
                    processID = Args.ProcessID,
                    processCode = Args.ProcessCode
                });
                if (process == null)
                {
                    return null;
                }
                return process.ProcessName.GetValue(SystemInfo.Instance.DefaultCultureKey);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Reports whether another process already uses the code. For example, when process 5 with
        /// code "X" is saved as "X", it is excluded by ID and the result is false.
        /// </summary>
        protected override bool IsRepeatProcessCode(Biz.Processes.JsonDataType.ProcessObject.IsRepeatProcessCodeArgs Args)
        {
            // 声明实体查询服务
            IQueryEntityService QueryEntityService =
                ServiceFactory.GetService(typeof(Entities.ProcessQuery)) as IQueryEntityService;
            // 流程编码过滤
            Filter filter = Filter.Equal("ProcessCode", Args.processCode);
            // 主键过滤
            if (Args.processID > 0)
            {
                // Only applies when a real ID is given. For a new process (ID 0 or less), any row
                // with the code counts as a repeat.
                filter &= Filter.NotEqual("ID", Args.processID);
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            // 获取记录数返回
            return QueryEntityService.GetEntityListCount(criteria) > 0;
        }

        /// <summary>
        /// Reserves iNum sequence numbers in one call and builds codes by adding an offset to the
        /// returned value. For example, a start of 101 with iNum 3 gives Process101, Process102 and
        /// Process103.
        /// </summary>
        protected override string[] GetNextProcessCode(Biz.Processes.JsonDataType.ProcessObject.GetNextProcessCodeArgs Args)
        {
            string sProcessCode = "Process";
            // The array length is iNum, so iNum of 0 gives an empty array.
            string[] sProcessCodes = new string[Args.iNum];
            long iProcessCode = EntityServiceUtils.GetNextSequence("VALRELIO.Workflow.Processes.Process.ProcessCode", Args.iNum);
            for (int i = 0; i < sProcessCodes.Length; i++)
            {
                sProcessCodes[i] = sProcessCode + (iProcessCode + i);
            }
            return sProcessCodes;
        }

        /// <summary>
        /// Lists deployed processes of one module for selection, with an optional kind filter and
        /// sort.
        /// </summary>
        protected override Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessResult[] 
            QueryEnabledProcess(Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessArgs Args)
        {
            // 声明实体查询服务
            IQueryEntityService QueryEntityService =
                ServiceFactory.GetService(typeof(Entities.ProcessQuery)) as IQueryEntityService;

            // 模块名称过滤
            Filter filter = Filter.Equal("ModuleFullCode", Args.ModuleFullCode);
            // 流程种类过滤
            if (!string.IsNullOrEmpty(Args.Kind))
            {
                filter &= Filter.Equal("Kind", Args.Kind);
            }

            // 状态过滤
            filter &= Filter.Equal("Status", Entities.ProcessStatus.Deployed);
            // 查询条件
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);

            // 排序键
            if (!string.IsNullOrEmpty(Args.OrderKey))
            {
                // 排序类型
                if (Args.IsAsc)
                {
                    criteria.AddSortsAsc(Args.OrderKey);
                }
                else
                {
                    criteria.AddSortsDesc(Args.OrderKey);
                }
            }
            var processList = QueryEntityService.GetEntityList(criteria) as List<Entities.ProcessQuery>;

            // No matching process returns null, not an empty array, so callers must check for
            // null.
            if (processList.Count == 0)
            {
                return null;
            }
            var result = new Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessResult[processList.Count];

            for (int i = 0; i < processList.Count; i++)
            {
                // Only the code and the default-culture name are copied into each result item.
                result[i] = new Biz.Processes.JsonDataType.ProcessObject.QueryEnabledProcessResult() {
                    ProcessCode = processList[i].ProcessCode,
                    ProcessName = processList[i].ProcessName.GetValue(SystemInfo.Instance.DefaultCultureKey)
                };
            }

            return result;
        }

        /// <summary>
        /// Rolls back an unfinished change: it marks the process Deployed again and deletes its
        /// Developing versions.
        /// </summary>
        protected override bool ProcessUnUpSet(Biz.Processes.JsonDataType.ProcessObject.ProcessUnUpSetArgs Args)
        {
            var processService = ServiceFactory.GetService<IProcessService>();
            var processVersionService = ServiceFactory.GetService<IProcessVersionService>();
            // processID is not set here, so with a non-positive ID the lookup goes by code. An
            // unknown code throws inside GetProcessByCode.
            Entities.Process process = processService.GetProcessByCode(new Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs()
            {
                processCode = Args.processCode
            });
            process.Status = Entities.ProcessStatus.Deployed;
            // The status is saved before the versions are deleted. If the delete fails, the
            // process stays marked Deployed.
            processService.SaveChanges(process);

            
            // 定义实体过滤：流程编码 和 状态
            Filter ProcessVersionFilter = Filter.Equal("ProcessCode", Args.processCode);
            // Only versions of this code in Developing status are removed. Deployed and other
            // versions are kept.
            ProcessVersionFilter &= Filter.Equal("Status", Entities.ProcessVersionStatus.Developing);

            // 删除开发中的流程版本
            VALRELIOService.DeleteEntityByFilter(processVersionService, ProcessVersionFilter);

            return true;
        }

        /// <summary>
        /// Renames the kind on every process under a module prefix. With OldKind empty, every
        /// process in that module subtree gets NewKind.
        /// </summary>
        protected override void UpdateProcessKind(Biz.Processes.JsonDataType.ProcessObject.UpdateProcessKindArgs Args)
        {
            var processService = ServiceFactory.GetService<IProcessService>();
            // 模块Code
            Filter filter = Filter.Like("ModuleFullCode", Args.ModuleFullCode + "%");
            // 旧流程分类
            if(!string.IsNullOrEmpty(Args.OldKind))
            {
                filter &= Filter.Equal("Kind", Args.OldKind);
            }

            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            var processList = processService.GetEntityList(criteria);
            // Each matched process is saved on its own, so a failure partway leaves earlier rows
            // already changed.
            for(int i =0;i<processList.Count;i++)
            {
                processList[i].Kind = Args.NewKind;
                processService.SaveChanges(processList[i]);
            }
        }

        /// <summary>
        /// Deletes every process under a module prefix, narrowed to one kind when Kind is given.
        /// Unlike Delete, no status check is made.
        /// </summary>
        protected override void DeleteProcessByKind(Biz.Processes.JsonDataType.ProcessObject.DeleteProcessByKindArgs Args)
        {
            var processService = ServiceFactory.GetService<IProcessService>();
            // 模块Code
            Filter filter = Filter.Like("ModuleFullCode", Args.ModuleFullCode + "%");
            // 流程分类
            if (!string.IsNullOrEmpty(Args.Kind))
            {
                filter &= Filter.Equal("Kind", Args.Kind);
            }

            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            var processList = processService.GetEntityList(criteria);
            for (int i = 0; i < processList.Count; i++)
            {
                // Deletes by ID one row at a time, so rows removed before a failure stay deleted.
                processService.DeleteEntity(processList[i].ID);
            }
        }

        /// <summary>
        /// Returns the status value, status name and process name for one process, or null when it
        /// cannot be found.
        /// </summary>
        protected override Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByCodeResult
            GetProcessStatusByCode(Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByCodeArgs Args)
        {
            // 流程服务
            var processService =  ServiceFactory.GetService<IProcessService>();

            // Any exception, including the not-found error from GetProcessByCode, ends in the null
            // return at the bottom.
            try
            {
                // 获取指定流程
                Entities.Process Process = processService.GetProcessByCode(new Biz.Processes.JsonDataType.ProcessObject.GetProcessByCodeArgs() {
                    processID = Args.processID, processCode = Args.processCode
                });
                if (Process == null)
                {
                    return null;
                }

                // Loads the status metadata so that the numeric status can be turned into its
                // default-culture alias.
                var allStatus = processService.GetAllProcessStatus(new Biz.Processes.JsonDataType.ProcessObject.GetAllProcessStatusArgs());

                var result = new Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByCodeResult();
                result.StatusCode = Process.Status.Value;
                result.ProcessName = Process.ProcessName.GetValue(SystemInfo.Instance.DefaultCultureKey);
                // Linear search by Value. If no enum item matches, StatusName stays unset while
                // StatusCode is still filled in.
                for (int i = 0; i < allStatus.Length; i++)
                {
                    if (allStatus[i].Value == result.StatusCode)
                    {
                        result.StatusName = allStatus[i].Alias;
                        break;
                    }
                }
                return result;
            }
            catch 
            { }
            return null;
        }

        /// <summary>
        /// Returns code, name, status value and status name for every process of an exactly matched
        /// module and an optional kind.
        /// </summary>
        protected override Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizResult[]
            GetProcessStatusByBiz(Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizArgs Args)
        {
            // 声明实体查询服务
            IQueryEntityService QueryEntityService =
                ServiceFactory.GetService(typeof(Entities.ProcessQuery)) as IQueryEntityService;

            // 模块名称过滤
            Filter filter = Filter.Equal("ModuleFullCode", Args.ModuleFullCode);
            // 流程种类过滤
            if (!string.IsNullOrEmpty(Args.Kind))
            {
                filter &= Filter.Equal("Kind", Args.Kind);
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(filter);
            var processList = QueryEntityService.GetEntityList(criteria) as List<Entities.ProcessQuery>;

            // No matching process returns null, not an empty array.
            if (processList.Count == 0)
            {
                return null;
            }
            // The status list is loaded once and reused for every process in the loop.
            var allStatus = ServiceFactory.GetService<IProcessService>().GetAllProcessStatus(new Biz.Processes.JsonDataType.ProcessObject.GetAllProcessStatusArgs());

            var result = new Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizResult[processList.Count];
            for (int i = 0; i < processList.Count; i++)
            {
                var proResult = new Biz.Processes.JsonDataType.ProcessObject.GetProcessStatusByBizResult();
                proResult.ProcessCode = processList[i].ProcessCode;
                proResult.ProcessName = processList[i].ProcessName.GetValue(SystemInfo.Instance.DefaultCultureKey);
                proResult.StatusCode = processList[i].Status.Value;
                // Same value-to-alias lookup as GetProcessStatusByCode. An unmatched status leaves
                // StatusName unset for that row only.
                for (int j = 0; j < allStatus.Length; j++)
                {
                    if (allStatus[j].Value == proResult.StatusCode)
                    {
                        proResult.StatusName = allStatus[j].Alias;
                        break;
                    }
                }
                result[i] = proResult;
            }

            return result;
        }

        /// <summary>
        /// The parameterless constructor binds the service to the process entity's metadata name.
        /// The other constructor lets a derived service pass its own entity name.
        /// </summary>
        protected ProcessService() : base("VALRELIO.Workflow.Processes.Process") { }
        protected ProcessService(string entityName) : base(entityName) { }
    }
}

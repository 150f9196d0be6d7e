/*
 * Holds the shapes that process-version operations take in and give back: query, save and delete
 * arguments, lookups by code and version, next-code requests, repeat checks, path-way and PNG
 * requests, and their results. ProcessPath is the one type with behaviour. It forms a tree of
 * process entries and node entries, linked downward through ChildPath and upward through Parent.
 * Its methods walk that tree depth-first. ToProcessPathResult flattens the tree into
 * ProcessPathResult groups keyed by ParentUnitCode, each holding ProcessPathNode copies of the
 * nodes that pass its unit-code filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Workflow.Biz.Processes.JsonDataType
{
    public class ProcessVersionObject
    {
        public ProcessVersionObject() { }

        #region 触发器方法参数
        /// <summary>
        /// Paged query arguments: processCode and searchStatus narrow the rows, and PagerSearch
        /// carries the paging request.
        /// </summary>
        public class QueryArgs
        {
            public string processCode { get; set; }

            public string searchStatus { get; set; }

            public MetadataObject.PagerSearchArgs PagerSearch { get; set; }
        }


        /// <summary>
        /// Everything a save sends for one process version: its definition and diagram text, names
        /// with their language codes, organisation FullIDs with names and scripts, kind, type and
        /// module. processId and versionId identify the process and version rows being saved.
        /// </summary>
        public class SaveArgs
        {
            /// <summary>
            /// 定义
            /// </summary>
            public string define { get; set; }

            /// <summary>
            /// 流程节点关系
            /// </summary>
            public string diagram { get; set; }

            public string strPngs { get; set; }

            /// <summary>
            /// process的ID
            /// </summary>
            public long processId { get; set; }

            public long versionId { get; set; }

            /// <summary>
            /// process的类型  noraml 统一提交   grid Grid不允许退回
            /// </summary>
            public string processType { get; set; }

            public string processCode { set; get; }

            public int processVer { set; get; }

            public string[] processNameLang { set; get; }

            public string[] processName { set; get; }

            public string description { set; get; }          
    
            public string[] orgFIDs { set; get; }

            public string[] orgFNames { set; get; }

            /// <summary>
            /// 流程类型,表单或者工作流
            /// </summary>
            public string kind { set; get; }

            public string[] orgScripts { get; set; }

            public string moduleFullCode { get; set; }
        }

        public class DeleteArgs
        {
            public long id { get; set; }
        }
        /// <summary>
        /// The two flags choose whether the result also carries a next process code or a next
        /// version number, alongside the chart and flow XML of the version named by id or by
        /// processCode and processVer.
        /// </summary>
        public class GetProcessXmlAndNextCodeArgs
        {

            public long id { get; set; }

            public string processCode { set; get; }

            public int processVer { set; get; }
            /// <summary>
            /// 是否要下一个编码
            /// </summary>
            public bool needNextProcessCode { set; get; }
            /// <summary>
            /// 是否要下一个版本
            /// </summary>
            public bool needNextProcessVer { set; get; }

        }


        /// <summary>
        /// Takes no arguments; the type exists only so the call has an argument object.
        /// </summary>
        public class GetAllProcessVersionStatusArgs
        {

        }

        public class GetProcessVersionByCodeArgs
        {
            public long id { get; set; }

            public string processCode { set; get; }

            public int processVer { set; get; }
        }

        public class IsRepeatProcessVersionArgs
        {

            public string processCode { get; set; }

            public int processVersion { set; get; }

            public long versionId { get; set; }
        }

        /// <summary>
        /// 得到一个新的process,和它的版本
        /// </summary>
        public class GetNextProcessVersionArgs
        {
            public string processCode { set; get; }

            /// <summary>
            /// 需要增加的值,通常是如果版本冲突,进行下一次循环+1
            /// </summary>
            public int iNum { get; set; }
        }

        /// <summary>
        /// Selects whose path-way is wanted, either by taskID or by bizCode, entityCode and dataID;
        /// getNode asks for node-level entries as well as process entries.
        /// </summary>
        public class GetProcessPathWayByIdArgs
        {
            public long taskID { get; set; }

            public bool getNode { set; get; }

            public string bizCode { get; set; }

            public string entityCode { set; get; }

            public string dataID { get; set; }
        }

        public class GetProcessPathWayPngByIdArgs
        {
            public long processVersionID { get; set; }
        }

        public class GetProcessPngByCodeArgs
        {
            public string ProcessCode { get; set; }
     
            public long ProcessVersionID { get; set; }
        }

        #endregion
        #region 触发器方法返回值类型
        /// <summary>
        /// Identifiers of the saved process and version, returned so the caller can keep editing
        /// the same rows.
        /// </summary>
        public class ProcessVersionSaveResult
        {
            public long ProcessID { get; set; }
            public long VersionID { get; set; }
            public string ProcessCode { get; set; }
            public int ProcessVer { get; set; }
        }

        /// <summary>
        /// Answer to GetProcessXmlAndNextCodeArgs: the file name with chart and flow XML of the
        /// version found, its ID, code and version. PriorProcessCode and PriorProcessVer sit
        /// alongside for the code and version that came before.
        /// </summary>
        public class GetProcessXmlAndNextCodeResult
        {
            public string strFileName { set; get; }

            public string strChartXml { set; get; }

            public string strFlowXml { get; set; }

            public long ID { get; set; }

            public string ProcessCode { set; get; }

            public int ProcessVer { set; get; }

            public string PriorProcessCode { set; get; }

            public int PriorProcessVer { set; get; }

        }


        
        /// <summary>
        /// 查询任务节点以及子节点返回的结果
        /// </summary>
        public class ProcessPath
        {
            /// <summary>
            /// 是进程定义还是节点定义
            /// </summary>
            public bool IsProcess { get; set; }
            /// <summary>
            /// 父进程定义ID
            /// </summary>
            public long ParentID { get; set; }
            /// <summary>
            /// 进程定义ID
            /// </summary>
            public long TaskID { get; set; }
            /// <summary>
            /// 进程对应状态
            /// </summary>
            public string TaskStatus { get; set; }
            /// <summary>
            /// 子节点
            /// </summary>
            public List<ProcessPath> ChildPath { get; set; }
            /// <summary>
            /// 父进程
            /// </summary>
            public ProcessPath Parent { get; set; }
            /// <summary>
            /// 进程版本
            /// </summary>
            public long ProcessVersion { get; set; }
            /// <summary>
            /// xml
            /// </summary>
            public System.Xml.Linq.XElement ChartXml { get; set; }
            /// <summary>
            /// 节点类型
            /// graph start,end,default（普通）,state（state）,subflow,manual,timed,message,split split,join,aggregate,execute
            /// process standard
            /// </summary>
            public int NodeType { get; set; }
            /// <summary>
            /// 处理主体的类型
            /// user、role、org
            /// </summary>
            public string UnitType { get; set; }
            /// <summary>
            /// 处理主体的ID
            /// </summary>
            public string UnitCode { get; set; }
            /// <summary>
            /// 处理主体的名称
            /// </summary>
            public string UnitName { get; set; }
            /// <summary>
            ///  可创建=1 未进
            ///  进行中=2
            ///  已完成=3
            ///  已退回=4
            ///  已撤销=5
            ///  已上报=6
            ///  已废弃=7
            /// </summary>
            public int Status { get; set; }
            /// <summary>
            /// 提示
            /// </summary>
            public PathWayNodeTip Tip { get; set; }
            /// <summary>
            /// 部门编码
            /// </summary>
            public string ParentUnitCode { get; set; }


            /// <summary>
            /// ChildPath starts as an empty list so that GetProcessPathNum, ToProcessPathResult and
            /// callers adding children can use it straight away.
            /// </summary>
            public ProcessPath()
            {
                ChildPath = new List<ProcessPath>();
            }

            /// <summary>
            /// 得到其中指定ID的节点
            /// </summary>
            public ProcessPath GetProcessPathById(long id)
            {
                // Depth-first search. This node is checked first, then each child subtree in list
                // order, and the first match wins. For a root with TaskID 1 whose children 2 and 3
                // each have a child with TaskID 5, asking for 5 returns the one under 2. When
                // nothing matches, the result is null.
                if (TaskID == id)
                {
                    return this;
                }
                else
                {
                    ProcessPath processPath;
                    if (ChildPath != null)
                    {
                        foreach (ProcessPath childProcessPath in ChildPath)
                        {
                            processPath = childProcessPath.GetProcessPathById(id);
                            if (processPath != null)
                            {
                                return processPath;
                            }
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// 得到所有的节点数
            /// </summary>
            public int GetProcessPathNum()
            {
                // Counts descendants only, not this node. A root with two children that each have
                // one child gives 2 + (1 + 0) + (1 + 0) = 4.
                int iResult;
                iResult = ChildPath.Count;
                foreach (ProcessPath childProcessPath in ChildPath)
                {
                    iResult += childProcessPath.GetProcessPathNum();
                }
                return iResult;
            }
            /// <summary>
            /// Appends this node and then its whole subtree, in pre-order, into listResults, which
            /// the caller owns and which accumulates across the recursion. With needFilter false or
            /// an empty parentUnitCode every node is taken. Otherwise only nodes whose
            /// ParentUnitCode equals the filter or starts with it followed by a dot are taken:
            /// filter "A" takes "A" and "A.B" but not "AB".
            /// </summary>
            public void ToProcessPathResult(bool needFilter,string parentUnitCode,ref List<ProcessPathResult> listResults)
            {
                if (!needFilter || parentUnitCode == "" || ParentUnitCode == parentUnitCode ||
                ParentUnitCode.IndexOf(parentUnitCode + ".") == 0)
                {

                    // Linear search for an existing group with the same ParentUnitCode, so all
                    // nodes of one unit land in one group regardless of where they sit in the
                    // tree.
                    int tempPathResultIndex = -1;
                    int i = 0;
                    while (i < listResults.Count)
                    {

                        if (listResults[i].ParentUnitCode == ParentUnitCode)
                        {
                            tempPathResultIndex = i;
                            break;
                        }
                        i++;
                    }
                    if (tempPathResultIndex == -1)
                    {
                        // A new group takes its version and chart from the process entry: this
                        // node if it is one, else its Parent. Parent must therefore be set on
                        // every non-process node that reaches here. IsFirstProcess marks the group
                        // whose unit is exactly the filter value.
                        ProcessPath processPath = this;
                        if (!IsProcess)
                        {
                            processPath = Parent;
                        }
                        listResults.Add(new ProcessPathResult(){ProcessVersion=processPath.ProcessVersion,ChartXml=processPath.ChartXml.ToString(),ParentUnitCode=ParentUnitCode,IsFirstProcess=(ParentUnitCode == parentUnitCode)});
                        tempPathResultIndex = listResults.Count - 1;
                    }

                    // Only the display fields are copied into the node entry; tree links and IDs
                    // are left behind.
                    listResults[tempPathResultIndex].ListNode.Add(new ProcessPathNode() {IsProcess=IsProcess,NodeType=NodeType,UnitType=UnitType,UnitCode=UnitCode,UnitName=UnitName,Status=Status,Tip=Tip});
                }

                
            
                // Children are visited even when this node failed the filter, so matching units
                // below a non-matching one still appear.
                foreach (ProcessPath childProcessPath in ChildPath)
                {
                    childProcessPath.ToProcessPathResult(needFilter,parentUnitCode,ref listResults);
                }
            }
        }

        /// <summary>
        /// One unit's slice of the path-way: the chart XML as text and the version it belongs to,
        /// plus the nodes in visit order. ListNode starts empty so ToProcessPathResult can add to
        /// it directly.
        /// </summary>
        public class ProcessPathResult
        {
            public bool IsFirstProcess { get; set; }
            public long ProcessVersion { get; set; }
            public string ChartXml { get; set; }
            public string ParentUnitCode { get; set; }
            public List<ProcessPathNode> ListNode { get; set; }

            public ProcessPathResult()
            {
                ListNode = new List<ProcessPathNode>();
            }
        }

        public class ProcessPathNode
        {
            public bool IsProcess { get; set; }
            public int NodeType { get; set; }
            public string UnitType { get; set; }
            public string UnitCode { get; set; }
            public string UnitName { get; set; }
            public int Status { get; set; }
            public PathWayNodeTip Tip { get; set; }
        }

        /// <summary>
        /// Hover details of a node: who submitted it and when, its time limit, who dealt with it,
        /// when, and with what result and remark, plus transferred and cancelled flags.
        /// </summary>
        public class PathWayNodeTip
        {
            public bool Transed { get; set; }
            public bool Canceled { get; set; }
            public string SubmitID { get; set; }
            public string SubmitUsr { get; set; }
            public DateTime SubmitTime { get; set; }
            public DateTime LimitTime { get; set; }
            public string DealUsr { get; set; }
            public string DealUsrID { get; set; }
            public DateTime DealTime { get; set; }
            public string DealResult { get; set; }
            public string DealRemark { get; set; }

        }

        /// <summary>
        /// 主要是用于_PathWayNode进行方法调用时的参数
        /// </summary>
        public class GetPriorProcessCodeArgs
        {


            /// <summary>
            /// 当前的Process代码
            /// </summary>
            public string processCode { get; set; }

        }

        /// <summary>
        /// Code and version of the preceding process, answer to GetPriorProcessCodeArgs.
        /// </summary>
        public class PriorProcessResult
        {
            /// <summary>
            /// 前序流程的Process代码
            /// </summary>
            public string ProcessCode { get; set; }

            public int ProcessVer { get; set; }

        }


        #endregion

    }
}

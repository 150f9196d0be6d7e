using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Core.Context;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Validation;
using VALRELIO.Runtime.DataObject.Entity;


namespace VALRELIO.Workflow.Biz.Processes.JsonDataType
{
    /// <summary>
    /// 自动生成代码时需要用到的类
    /// </summary>
    public class ProcessObject
    {
        /// <summary>
        /// Only nests request and result types. QueryArgs pages through
        /// MetadataObject.PagerSearchArgs and PagerProcess reports through
        /// MetadataObject.PagerResultArgs, so changes there reach these types too.
        /// </summary>
        public ProcessObject()
        { }

        /// <summary>
        /// Query Args
        /// </summary>
        public class QueryArgs
        {
            /// <summary>
            /// 模块全编码
            /// </summary>
            public string moduleFullCode { get; set; }
            /// <summary>
            /// 模板类型
            /// </summary>
            public string kind { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public string searchStatus { get; set; }
            /// <summary>
            /// 分页检索对象
            /// </summary>
            public MetadataObject.PagerSearchArgs PagerSearch { get; set; }
        }

        /// <summary>
        /// 流程查询检索类
        /// </summary>
        public class QueryEnabledProcessArgs
        {
            public string ModuleFullCode { get; set; }
            public string Kind { get; set; }
            /// <summary>
            /// OrderKey and IsAsc mirror the paging sort fields, but this request has no page index
            /// or page size.
            /// </summary>
            public string OrderKey { get; set; }
            public bool IsAsc { get; set; }
        }
      
        /// <summary>
        /// 删除流程
        /// </summary>
        public class DeleteArgs
        {
            /// <summary>
            /// Int64 here and long elsewhere are the same type, so ids pass between these requests
            /// without conversion.
            /// </summary>
            public Int64 id { get; set; }
        }

        /// <summary>
        /// 更新事件类型
        /// </summary>
        public class UpdateProcessKindArgs
        {
            public string  ModuleFullCode { get; set; }
            /// <summary>
            /// Kinds are plain strings. Nothing in this type checks them against the TemplateKind
            /// items.
            /// </summary>
            public string OldKind { get; set; }
            public string NewKind { get; set; }
        }

        /// <summary>
        /// 按照类型删除流程模板
        /// </summary>
        public class DeleteProcessByKindArgs
        {
            public string ModuleFullCode { get; set; }
            public string Kind { get; set; }
        }

        /// <summary>
        /// Check And Deploy Args
        /// </summary>
        public class CheckAndDeployArgs
        {
            public string processCode { get; set; }     //流程模板标识
        }

        /// <summary>
        /// Deploy Option
        /// </summary>
        public class DeployOption
        {
            public string ProcessCode { get; set; }               //流程模板标识           
            /// <summary>
            /// SelType is an integer code whose values are not defined in this type.
            /// </summary>
            public int SelType { get; set; }                      //全选类型
            //发布条件列表
            public List<DeployItem> DeployItemList { get; set; }

            /// <summary>
            /// DeployItem and DisableOption.DisableItem have identical fields but are distinct
            /// types, so a list of one cannot be assigned to the other. A field added to one has to
            /// be added to the other by hand.
            /// </summary>
            public class DeployItem
            {
                public int Type { get; set; }              //条件类型   0：无条件     1：按版本      2：按实例
                /// <summary>
                /// Vers and Instances each hold a list inside a single string. The list format is
                /// an agreement between sender and consumer, not something the type enforces.
                /// </summary>
                public string Vers { get; set; }           //版本列表
                public string Instances { get; set; }      //实例列表
            }
        }

        /// <summary>
        /// Check And Disable Args
        /// </summary>
        public class CheckAndDisableArgs
        {
            public string processCode { get; set; }     //流程模板标识
        }

        /// <summary>
        /// Disable Option
        /// </summary>
        public class DisableOption
        {
            public string ProcessCode { get; set; }     //流程模板标识            
            public int SelType { get; set; }            //全选类型

            //废止条件列表
            public List<DisableItem> DisableItemList { get; set; }

            /// <summary>
            /// Same shape as DeployOption.DeployItem; keep the two in step.
            /// </summary>
            public class DisableItem
            {
                public int Type { get; set; }              //条件类型   0：无条件     1：按版本      2：按实例
                public string Vers { get; set; }           //版本列表
                public string Instances { get; set; }      //实例列表
            }
        }

        /// <summary>
        /// Get All Process Status Args
        /// </summary>
        public class GetAllProcessStatusArgs
        {
        }

        /// <summary>
        /// GetProcessByCode Args
        /// </summary>
        public class GetProcessByCodeArgs
        {
            /// <summary>
            /// Both the id and the code are carried. This type does not say which one decides when
            /// both are set, or when the id is 0.
            /// </summary>
            public long processID { get; set; }     //流程模块ID
            public string processCode { get; set; }     //流程模块标识
        }
        /// <summary>
        /// 取流程编码、名称 Args
        /// </summary>
        public class GetProcessNameByIdArgs
        {
            public Int64 ProcessID { get; set; }   //流程模块ID
            public string ProcessCode { get; set; }  //流程编码

        }

        /// <summary>
        /// Is Repeat Process Code Args
        /// 编辑流程
        /// </summary>
        public class IsRepeatProcessCodeArgs
        {
            public long processID { get; set; }       //流程模块ID
            public string processCode { get; set; }   //流程模块唯一编码
        }

        /// <summary>
        /// Get Next Process Code Args
        /// </summary>
        public class GetNextProcessCodeArgs
        {
            public int iNum { get; set; }
        }
        /// <summary>
        /// Query All Module Args
        /// </summary>
        public class QueryModuleTreeArgs
        {
            public string fullCode { get; set; }
        }

        /// <summary>
        /// 流程模块查询参数
        /// </summary>
        public class ProcessUnUpSetArgs
        {
            /// <summary>
            /// 流程标识
            /// </summary>
            public string processCode { get; set; }
        }
        /// <summary>
        /// Get Process Status By Code Args
        /// </summary>
        public class GetProcessStatusByCodeArgs
        {
            public long processID { get; set; }
            public string processCode { get; set; }
        }

        /// <summary>
        /// Get Process Status By Biz 查询参数
        /// </summary>
        public class GetProcessStatusByBizArgs
        {
            public string ModuleFullCode { get; set; }
            public string Kind { get; set; }
        }

        /// <summary>
        /// Query Enabled Process Result
        /// </summary>
        public class QueryEnabledProcessResult
        {
            public string ProcessCode { get; set; }
            public string ProcessName { get; set; }
        }

        /// <summary>
        /// Check And Deploy Result
        /// </summary>
        public class CheckAndDeployResult
        {
            public string ProcessCode { get; set; }                 //流程模板标识
            
            /// <summary>
            /// Starting at 0, the same as the int default, means a result whose count is never
            /// assigned reports 0 instances.
            /// </summary>
            private int _processInstanceCount = 0;

            public int ProcessInstanceCount
            {
                get { return _processInstanceCount; }
                set { _processInstanceCount = value; }
            }
        }


        /// <summary>
        /// Check And Disable Result
        /// </summary>
        public class CheckAndDisableResult
        {
            public string ProcessCode { get; set; }                 //流程模板标识

            /// <summary>
            /// As in CheckAndDeployResult, an unassigned count reads as 0.
            /// </summary>
            private int _processInstanceCount = 0;

            public int ProcessInstanceCount
            {
                get { return _processInstanceCount; }
                set { _processInstanceCount = value; }
            }
        }

        /// <summary>
        /// 流程模块查询参数
        /// </summary>
        public class ProcessEntity
        {
            /// <summary>
            /// 主键ID
            /// </summary>
            public long ProcessID { get; set; }
            /// <summary>
            /// 流程版本
            /// </summary>
            public long ProcessVersion { get; set; }
            /// <summary>
            /// 流程名称
            /// </summary>
            public string ProcessName { get; set; }
            /// <summary>
            /// 流程标识
            /// </summary>
            public string ProcessCode { get; set; }
        }
        /// <summary>
        /// 流程模块查询
        /// </summary>
        public class PagerProcess
        {          
            /// <summary>
            /// TemplateList is one page of ProcessEntity rows. PagerResult describes that page,
            /// with PageIndex counted from 0.
            /// </summary>
            public List<ProcessEntity> TemplateList { get; set; }
            public MetadataObject.PagerResultArgs PagerResult { get; set; }
        }
   

        /// <summary>
        /// Module Tree Result
        /// </summary>
        public class ModuleTreeResult
        {
            public Int64 ID { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public string FullCode { get; set; }
            public bool IsLeaf { get; set; }
            public bool IsBizComponent { get; set; }
            public bool IsSystem { get; set; }
            public int Status { get; set; }
        }

        /// <summary>
        /// Get Process Status By Code Result
        /// </summary>
        public class GetProcessStatusByCodeResult
        {
            /// <summary>
            /// StatusCode is a string here, while ModuleTreeResult.Status is an int, so the two
            /// cannot be compared without conversion.
            /// </summary>
            public string StatusCode { get; set; }
            public string ProcessName { get; set; }
            public string StatusName { get; set; }
        }

        /// <summary>
        /// Get Process Status By Biz Result
        /// </summary>
        public class GetProcessStatusByBizResult
        {
            public string ProcessCode { get; set; }
            public string ProcessName { get; set; }
            public string StatusCode { get; set; }
            public string StatusName { get; set; }
        }
    }
}

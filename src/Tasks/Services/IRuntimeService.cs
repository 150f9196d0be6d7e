namespace VALRELIO.Workflow.Tasks.Services
{
    using System.Threading.Tasks;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.Metadata.Common;
    using VALRELIO.Runtime.Metadata.Service;
    using VALRELIO.Runtime.Metadata.Control;
    using VALRELIO.Runtime.Metadata.Engine;
    using VALRELIO.Runtime.Metadata.Layout;
    using Loaders = VALRELIO.Runtime.Core.Loaders;
    using SR = VALRELIO.Runtime.Core.StringResource;
    
    
    /// <summary>
    /// 服务 服务 流程任务服务
    /// </summary>
    [Loaders.GeneratedAttribute()]
    [Loaders.VersionAttribute("1.0.0.0")]
    [Loaders.BusinessAttribute("VALRELIO.Workflow.Tasks.Runtime", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.MetadataRuntime)]
    public interface IRuntimeService : VALRELIO.Runtime.Biz.Service.IBusinessService , VALRELIO.Runtime.Biz.Service.IStronglyTypedService
    {
        /// <summary>
        /// 方法 控制业务,创建流程实例，并通过任务控制器提供的信息启动任务.
        /// <param name="control">任务控制器</param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Start(VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 将任务重要性设置为指定值.
        /// <param name="important">重要性</param>
        /// <param name="id">任务id </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        bool Import(string id, int important);
        
        /// <summary>
        /// 方法 提前知会.
        /// <param name="result">知会结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl AbortQuery(string id, string remark, string result);
        
        /// <summary>
        /// 方法 快捷提交.
        /// <param name="result">快捷提交结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl SmartAdvanceQuery(string id, string remark, string result);
        
        /// <summary>
        /// 方法 快捷提交.
        /// <param name="control">控制器</param>
        /// <param name="result">快捷提交结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task SmartAdvance(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 前进知会.
        /// <param name="result">前进知会结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl AdvanceQuery(string id, string remark, string result);
        
        /// <summary>
        /// 方法 前进.
        /// <param name="control">任务控制器</param>
        /// <param name="result">前进结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Advance(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 前进 流程版本是uid对应版本,作废
        /// <param name="control">任务控制器</param>
        /// <param name="data">前进数据</param>
        /// <param name="uID">用户</param>
        /// <param name="pVersion">流程版本</param>
        /// <param name="pID">流程ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task AdvanceByData(string pID, int pVersion, string uID, string data, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 前进 流程版本是业务Code对应版本(为了向前兼容,新类改名为AdvanceByData3)
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task AdvanceByData2(string uID, string entity, string data, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 前进 流程版本是业务Code对应版本(原AdvanceByData2)
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task AdvanceByData3(string bizCode, string dataId, string result, string remark, VALRELIO.Workflow.Tasks.TaskControl taskControl);
        
        /// <summary>
        /// 方法 后退知会.
        /// <param name="result">后退知会结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl BackQuery(string id, string remark, string result);
        
        /// <summary>
        /// 方法 后退.
        /// <param name="result">后退结果</param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Back(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 后退 流程版本是uid对应版本,作废
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task BackByData(string pID, int pVersion, string uID, string data, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 后退 流程版本是业务Code对应版本
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task BackByData2(string uID, string entity, string data, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 断点后退知会.
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl TransQuery(string id);
        
        /// <summary>
        /// 方法 断点后退
        /// <param name="result">断点后退结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Trans(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 断点后退 流程版本是uid对应版本,作废
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task TransByData(string pID, int pVersion, string uID, string data, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 断点后退 流程版本是业务Code对应版本
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task TransByData2(string uID, string entity, string data, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 打开任务.
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Open(string id);
        
        /// <summary>
        /// 方法 恢复任务.
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Recover(string id);
        
        /// <summary>
        /// 方法 作废流程.
        /// <param name="result">作废结果</param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Abort(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 真正作废.
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task RealAbort(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 终止流程实例
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Finish(string id);
        
        /// <summary>
        /// 方法 将任务超时置为超时状态(可能流程实例已经作废了).
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Timeout(string id);
        
        /// <summary>
        /// 方法 改派任务知会.
        /// <param name="result">改派任务知会结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl ChangeQuery(string id, string remark, string result);
        
        /// <summary>
        /// 方法 改派任务.
        /// <param name="control">任务控制器</param>
        /// <param name="result">改派任务结果</param>
        /// <param name="id">任务ID </param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Change(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
        
        /// <summary>
        /// 方法 催办查询.
        /// <param name="result">催办结果</param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Sync | VALRELIO.Runtime.Metadata.Common.TransactionType.Query)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.TaskControl HurryQuery(string id, string remark, string result);
        
        /// <summary>
        /// 方法 催办.
        /// <param name="result">催办结果</param>
        /// </summary>
        [VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Async | VALRELIO.Runtime.Metadata.Common.TransactionType.Business)]
        [Loaders.GeneratedAttribute()]
        VALRELIO.Workflow.Tasks.Task Hurry(string id, string remark, string result, VALRELIO.Workflow.Tasks.TaskControl control);
    }
}

namespace VALRELIO.Workflow.Processes.Services
{
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.Core.Json;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.WebUI;
    using VALRELIO.Runtime.WebUI.Controllers;
    using System.Xml;
    using Core = VALRELIO.Runtime.Core;
    using Metadata = VALRELIO.Runtime.Metadata.Biz.Query;
    using Ent = VALRELIO.Workflow.Processes.Entities;
    public abstract partial class AbstractProcessVersionService : IProcessVersionService
    {
            /// <summary>
            /// Query,the process version.
            /// </summary>
            [Generated]
            IPagedList<Ent.ProcessVersionQuery> IProcessVersionService.Query(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args)
            {
                IPagedList<Ent.ProcessVersionQuery> returnValue = Query(Args);
                return returnValue;
            }

            /// <summary>
            /// Query And Instance Count,the process version.
            /// </summary>
            [Generated]
            IPagedList<Ent.ProcessVersionCountQuery> IProcessVersionService.QueryAndInstanceCount(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args)
            {
                IPagedList<Ent.ProcessVersionCountQuery> returnValue = QueryAndInstanceCount(Args);
                return returnValue;
            }

            /// <summary>
            /// Save,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessVersionSaveResult IProcessVersionService.Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.SaveArgs Args)
            {
                VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessVersionSaveResult returnValue = Save(Args);
                return returnValue;
            }

            /// <summary>
            /// Delete,the process version.
            /// </summary>
            [Generated]
            bool IProcessVersionService.Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.DeleteArgs Args)
            {
                bool returnValue = Delete(Args);
                return returnValue;
            }

            /// <summary>
            /// Get Process Xml And Next Code,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeResult IProcessVersionService.GetProcessXmlAndNextCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeArgs Args)
            {
                VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeResult returnValue = GetProcessXmlAndNextCode(Args);
                return returnValue;
            }

            /// <summary>
            /// GetProcessPathWayById,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessPathResult[] IProcessVersionService.GetProcessPathWayById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPathWayByIdArgs Args)
            {
                VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessPathResult[] returnValue = GetProcessPathWayById(Args);
                return returnValue;
            }

            /// <summary>
            /// GetProcessPathWayPngById,the process version.
            /// </summary>
            [Generated]
            VALRELIOHttpFile IProcessVersionService.GetProcessPathWayPngById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPathWayPngByIdArgs Args)
            {
                VALRELIOHttpFile returnValue = GetProcessPathWayPngById(Args);
                return returnValue;
            }

            /// <summary>
            /// GetProcessPngByCode,the process version.
            /// </summary>
            [Generated]
            VALRELIOHttpFile IProcessVersionService.GetProcessPngByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPngByCodeArgs Args)
            {
                VALRELIOHttpFile returnValue = GetProcessPngByCode(Args);
                return returnValue;
            }

            /// <summary>
            /// GetAllProcessVersionStatus,the process version status枚举.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] IProcessVersionService.GetAllProcessVersionStatus(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetAllProcessVersionStatusArgs Args)
            {
                VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] returnValue = GetAllProcessVersionStatus(Args);
                return returnValue;
            }

            /// <summary>
            /// GetProcessVersionByCode,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Processes.Entities.ProcessVersion IProcessVersionService.GetProcessVersionByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessVersionByCodeArgs Args)
            {
                VALRELIO.Workflow.Processes.Entities.ProcessVersion returnValue = GetProcessVersionByCode(Args);
                return returnValue;
            }

            /// <summary>
            /// 检查是否存在版本号重复的process,the process version.
            /// </summary>
            [Generated]
            bool IProcessVersionService.IsRepeatProcessVersion(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.IsRepeatProcessVersionArgs Args)
            {
                bool returnValue = IsRepeatProcessVersion(Args);
                return returnValue;
            }

            /// <summary>
            /// GetNextProcessVersion,the process version.
            /// </summary>
            [Generated]
            int[] IProcessVersionService.GetNextProcessVersion(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetNextProcessVersionArgs Args)
            {
                int[] returnValue = GetNextProcessVersion(Args);
                return returnValue;
            }
    }
}

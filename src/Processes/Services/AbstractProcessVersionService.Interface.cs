/*
 * Implements IProcessVersionService explicitly on AbstractProcessVersionService, so these members
 * are reachable only through an interface reference. Each one passes its argument object unchanged
 * to the class member of the same name and returns that member's result as is. Querying, saving,
 * deleting, image output and version checks are all done by the called members. Nothing here holds
 * state, checks arguments or catches exceptions, so the interface caller sees exactly what those
 * members return or throw.
 */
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
                // The simple name Query binds to the class's own member, not this method, because
                // an explicit interface member cannot be called by simple name. This is therefore
                // a one-step forward and not a recursive call; the paged list comes back exactly
                // as that member builds it.
                return Query(Args);
            }

            /// <summary>
            /// Query And Instance Count,the process version.
            /// </summary>
            [Generated]
            IPagedList<Ent.ProcessVersionCountQuery> IProcessVersionService.QueryAndInstanceCount(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.QueryArgs Args)
            {
                // Any paging or per-version instance counting is done by the called member; this
                // forward only returns the paged rows it produces.
                return QueryAndInstanceCount(Args);
            }

            /// <summary>
            /// Save,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessVersionSaveResult IProcessVersionService.Save(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.SaveArgs Args)
            {
                // The save result object is returned without inspection, so a null result or a
                // thrown exception reaches the interface caller directly.
                return Save(Args);
            }

            /// <summary>
            /// Delete,the process version.
            /// </summary>
            [Generated]
            bool IProcessVersionService.Delete(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.DeleteArgs Args)
            {
                // The success flag from Delete is passed straight through, and no existence or
                // permission check is added here.
                return Delete(Args);
            }

            /// <summary>
            /// Get Process Xml And Next Code,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeResult IProcessVersionService.GetProcessXmlAndNextCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessXmlAndNextCodeArgs Args)
            {
                // The combined XML-and-next-code result object is returned as produced, with no
                // parsing of the XML at this level.
                return GetProcessXmlAndNextCode(Args);
            }

            /// <summary>
            /// GetProcessPathWayById,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.ProcessPathResult[] IProcessVersionService.GetProcessPathWayById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPathWayByIdArgs Args)
            {
                // The same array reference the member returns reaches the caller, so an empty or
                // null array passes through unchanged.
                return GetProcessPathWayById(Args);
            }

            /// <summary>
            /// GetProcessPathWayPngById,the process version.
            /// </summary>
            [Generated]
            VALRELIOHttpFile IProcessVersionService.GetProcessPathWayPngById(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPathWayPngByIdArgs Args)
            {
                // The file object is returned as is, with no stream handling or disposal at this
                // level.
                return GetProcessPathWayPngById(Args);
            }

            /// <summary>
            /// GetProcessPngByCode,the process version.
            /// </summary>
            [Generated]
            VALRELIOHttpFile IProcessVersionService.GetProcessPngByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessPngByCodeArgs Args)
            {
                // Lookup by code and image output are both left to the called member, and its file
                // object passes through unchanged.
                return GetProcessPngByCode(Args);
            }

            /// <summary>
            /// GetAllProcessVersionStatus,the process version status枚举.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Biz.Processes.JsonDataType.MetadataObject.EnumDataType[] IProcessVersionService.GetAllProcessVersionStatus(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetAllProcessVersionStatusArgs Args)
            {
                // The status entries are returned exactly as the called member builds them, with
                // no filtering or sorting here.
                return GetAllProcessVersionStatus(Args);
            }

            /// <summary>
            /// GetProcessVersionByCode,the process version.
            /// </summary>
            [Generated]
            VALRELIO.Workflow.Processes.Entities.ProcessVersion IProcessVersionService.GetProcessVersionByCode(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetProcessVersionByCodeArgs Args)
            {
                // A null from the lookup is not checked, so callers must handle a code that
                // matches no version.
                return GetProcessVersionByCode(Args);
            }

            /// <summary>
            /// 检查是否存在版本号重复的process,the process version.
            /// </summary>
            [Generated]
            bool IProcessVersionService.IsRepeatProcessVersion(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.IsRepeatProcessVersionArgs Args)
            {
                // The duplicate-version flag is passed through unchanged, so true or false means
                // whatever the called member computes.
                return IsRepeatProcessVersion(Args);
            }

            /// <summary>
            /// GetNextProcessVersion,the process version.
            /// </summary>
            [Generated]
            int[] IProcessVersionService.GetNextProcessVersion(VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessVersionObject.GetNextProcessVersionArgs Args)
            {
                // The integer array is returned as produced, and its length and meaning are set by
                // the called member.
                return GetNextProcessVersion(Args);
            }
    }
}

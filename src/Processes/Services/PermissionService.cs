/*
 * Declares the service for Permission entities keyed by a 64-bit id. The abstract class adds no
 * operations beyond BaseEntityService and only passes the entity name to its base. The concrete
 * PermissionService is registered under the permission entity name and inherits all its behaviour.
 */
using System;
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
using static VALRELIO.Workflow.Biz.Processes.JsonDataType.ProcessOrgObject;
using VALRELIO.Workflow.Processes.Entities;

namespace VALRELIO.Workflow.Processes.Services
{
    [global::VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
    [global::VALRELIO.Runtime.Core.Loaders.Generated]
    public abstract class AbstractPermissionService : BaseEntityService<System.Int64, Permission>, VALRELIO.Workflow.Processes.Services.IPermissionService
    {
        #region --ServiceMetadata--

        protected const string METADATA_NAME = "VALRELIO.Workflow.Processes.Permission";

        protected AbstractPermissionService(string entityName) :
            base(entityName)
        {
        }

        #endregion
    }

    /// <summary>
    /// The Business attribute value matches METADATA_NAME of the abstract class.
    /// </summary>
    [Business("VALRELIO.Workflow.Processes.Permission")]
    public class PermissionService : AbstractPermissionService
    {
        /// <summary>
        /// Both constructors are protected, so code outside this class hierarchy cannot create an
        /// instance with new.
        /// </summary>
        protected PermissionService() : base("VALRELIO.Workflow.Processes.Permission") { }
        protected PermissionService(string entityName) : base(entityName) { }
    
    }
    

}

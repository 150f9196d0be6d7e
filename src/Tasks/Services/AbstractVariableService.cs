/*
 * Abstract base for the variable entity service, built on the generic entity service over Variable
 * with 64-bit keys and implementing IVariableService. METADATA_NAME matches the name
 * VariableService passes to its constructor.
 */
using System;


using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Orgs;

namespace VALRELIO.Workflow.Tasks.Services {
    [VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    [VALRELIO.Runtime.Core.Loaders.Generated()]
    public abstract class AbstractVariableService : BaseEntityService<System.Int64, Entities.Variable>, IVariableService {
        
        protected const string METADATA_NAME = "VALRELIO.Workflow.Tasks.Variable";
        
        protected AbstractVariableService(string entityName) : 
                base(entityName) {
        }
    }
}

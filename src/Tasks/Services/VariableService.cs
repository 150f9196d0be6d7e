/*
 * Registers the variable service for runtime as VALRELIO.Workflow.Tasks.Variable. The default
 * constructor reuses that name as the entity name, and a subclass may pass its own through the
 * second protected constructor.
 */
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Orgs;

namespace VALRELIO.Workflow.Tasks.Services {
    [VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Tasks.Variable", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Runtime)]
    public class VariableService : AbstractVariableService {
        protected VariableService() : 
                base("VALRELIO.Workflow.Tasks.Variable") {
        }
        
        protected VariableService(string entityName) : 
                base(entityName) {
        }
    }
}

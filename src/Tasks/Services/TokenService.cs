/*
 * Concrete token service registered at runtime as VALRELIO.Workflow.Tasks.Token. The parameterless
 * constructor supplies that same name as the entity name, and both constructors are protected, so
 * only derived types can construct it directly.
 */
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Orgs;

namespace VALRELIO.Workflow.Tasks.Services {
    [VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Tasks.Token", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Runtime)]
    public class TokenService : AbstractTokenService {
        protected TokenService() : 
                base("VALRELIO.Workflow.Tasks.Token") {
        }
        
        protected TokenService(string entityName) : 
                base(entityName) {
        }
    }
}

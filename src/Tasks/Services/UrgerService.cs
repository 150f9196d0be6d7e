/*
 * Registers the urger service for runtime under VALRELIO.Workflow.Tasks.Urger, the same string as
 * METADATA_NAME in its base. The protected default constructor passes that name, and the other
 * constructor lets a subclass choose a different entity name.
 */
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Workflow.Common;
using VALRELIO.Workflow.Orgs;

namespace VALRELIO.Workflow.Tasks.Services {
    [VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Workflow.Tasks.Urger", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Runtime)]
    public class UrgerService : AbstractUrgerService {
        protected UrgerService() : 
                base("VALRELIO.Workflow.Tasks.Urger") {
        }
        
        protected UrgerService(string entityName) : 
                base(entityName) {
        }
    }
}

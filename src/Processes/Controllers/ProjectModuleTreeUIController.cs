/*
 * Web UI controller for the project module tree page. Its only customization is declaring the
 * page's data items: a single entry that binds the alias ModuleTree to a common module-tree data
 * source name.
 */
using System;
using System.Collections.Generic;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Auth;
using VALRELIO.Runtime.Data;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.WebUI;
using VALRELIO.Runtime.WebUI.Controllers;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.WebUI.Serializer;
using VALRELIO.Runtime.WebUI.Serializer.Annotations;

namespace VALRELIO.Workflow.Processes.Controllers
{
	[Generated]
	[Version("1.0.0.0")]
	[Business("VALRELIO.Workflow.Processes.ProjectModuleTree", Type = MetadataRuntimeType.WebUI)]
	public class ProjectModuleTreeUIController : PageUIController
	{
        /// <summary>
        /// A new dictionary is built on every read, so changing the returned instance does not
        /// change what later reads return.
        /// </summary>
        protected override Dictionary<string, string> DataItems
        {
            get
            {
                var dataItems = new Dictionary<string, string>();
                dataItems.Add("ModuleTree", "VALRELIO.Services.Common.ModuleTree");
                return dataItems;
            }
        }
    }
}

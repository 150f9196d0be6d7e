/*
 * Exercises process definitions and their versions through ProcessUIController,
 * ProcessVersionUIController and the services resolved from ServiceFactory. Each result is checked
 * against the returned values and against T_WF_PROCESS, T_WF_PROCESS_VERSION and T_WF_PROCESS_ORG,
 * read directly with Sql. SaveDesign is the one path that creates or updates a design: zero ids
 * ask for a new process or version, and a null code lets the controller assign one. Tests chain
 * save, deploy, disable or delete, then query. Several assertions count rows across whole tables,
 * so they rely on each test starting with no process or version rows.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Workflow.Biz.Processes.JsonDataType;
using VALRELIO.Workflow.Processes.Controllers;
using VALRELIO.Workflow.Processes.Entities;
using VALRELIO.Workflow.Processes.Services;
using Xunit;

namespace VALRELIO.Workflow.Tests
{
    /// <summary>Process definitions (ProcessUIController) and their versions (ProcessVersionUIController).</summary>
    public class ProcessTests : WorkflowTest
    {
        /// <summary>
        /// xUnit builds a fresh class instance for each Fact, so these controllers carry nothing
        /// over from another test.
        /// </summary>
        private readonly ProcessUIController processes = new ProcessUIController();
        private readonly ProcessVersionUIController versions = new ProcessVersionUIController();

        /// <summary>
        /// Builds a complete save request: names in two languages, where zh-CN takes the name
        /// argument and en-US is fixed, a single org ORG.HR, and a three-byte Base64 image that V6
        /// reads back as {1, 2, 3}. The define XML embeds code and ver as given, so a new process
        /// (code null, ver 0) sends id="Process" version="0". V1 shows that the stored definition
        /// is rewritten with the assigned code and version 1.
        /// </summary>
        private ProcessVersionObject.ProcessVersionSaveResult SaveDesign(long processId = 0, long versionId = 0, string code = null, int ver = 0, string name = "请假审批", string kind = "HR")
        {
            return versions.Save(new ProcessVersionObject.SaveArgs
            {
                processId = processId, versionId = versionId, processCode = code, processVer = ver,
                processNameLang = new[] { "zh-CN", "en-US" }, processName = new[] { name, "Leave" },
                define = "<process id=\"" + (code ?? "Process") + "\" version=\"" + ver + "\"/>", diagram = "<Diagram/>",
                strPngs = Convert.ToBase64String(new byte[] { 1, 2, 3 }), processType = "Approve", kind = kind, moduleFullCode = "HR",
                orgFIDs = new[] { "ORG.HR" }, orgFNames = new[] { "人事部" }, orgScripts = new[] { "" }
            });
        }

        /// <summary>
        /// Asks for the first page of ten rows with the total count; orderKey and keyword pass
        /// through unchanged and stay null when not given.
        /// </summary>
        private static MetadataObject.PagerSearchArgs Page(string orderKey = null, string keyword = null)
        {
            return new MetadataObject.PagerSearchArgs { pageIndex = 0, pageSize = 10, needCount = true, orderKey = orderKey, searchKeyWord = keyword };
        }

        /// <summary>
        /// CheckAndDeploy deploys only when no instance of the process is running; otherwise it
        /// just reports the count (see the two P4 tests).
        /// </summary>
        private ProcessObject.CheckAndDeployResult Deploy(string code)
        {
            return processes.CheckAndDeploy(new ProcessObject.CheckAndDeployArgs { processCode = code });
        }

        /// <summary>
        /// Writes a bare instance row (type Process, kind Flow) into T_WF_TASK. Version counts and
        /// deploy checks then see an instance of the given version and status without running a
        /// flow. Code and status are quoted in the SQL; ver is not.
        /// </summary>
        private void AddFlowRow(string code, int ver, string status)
        {
            Sql(string.Format("INSERT INTO T_WF_TASK (F_TYPE, F_KIND, F_PROCESS_CODE, F_PROCESS_VERSION, F_STATUS) VALUES ('Process', 'Flow', '{0}', {1}, '{2}')", code, ver, status));
        }

        [Fact]
        public void V1_Save_creates_process_and_version_then_versions_updates_and_orgs()
        {
            // A first save with no ids creates the process and numbers its version 1. The code is
            // "Process" plus the new process id, so id 1 gives Process1.
            var first = SaveDesign();
            Assert.Equal("Process" + first.ProcessID, first.ProcessCode);
            Assert.Equal(1, first.ProcessVer);
            // The stored definition no longer holds id="Process" version="0" from the request;
            // both attributes now carry the assigned values.
            Assert.Equal("<process id=\"" + first.ProcessCode + "\" version=\"1\"/>", Sql("SELECT F_DEFINE FROM T_WF_PROCESS_VERSION WHERE F_ID = " + first.VersionID));
            Assert.Equal("ORG.HR", Sql("SELECT F_ORG_FID FROM T_WF_PROCESS_ORG WHERE F_PROCESS_CODE = '" + first.ProcessCode + "' AND F_PROCESS_VERSION = 1"));
            // A process id without a version id adds a version numbered one past the last, here 2.
            var second = SaveDesign(first.ProcessID, code: first.ProcessCode);
            Assert.Equal(2, second.ProcessVer);
            // With both ids the save updates version 2 in place: the same VersionID comes back and
            // the table still holds two version rows.
            Assert.Equal(second.VersionID, SaveDesign(first.ProcessID, second.VersionID, first.ProcessCode, 2, "改名").VersionID);
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM T_WF_PROCESS_VERSION"));
            // The process name follows the zh-CN name of the latest save.
            Assert.Equal("改名", processes.GetProcessNameById(new ProcessObject.GetProcessNameByIdArgs { ProcessID = first.ProcessID }));
            // The creator full id is expected to be ORG.HR/u1.S, the user the tests run as.
            Assert.Equal("ORG.HR/u1.S", Sql("SELECT F_CREATOR_FULL_ID FROM T_WF_PROCESS WHERE F_ID = " + first.ProcessID));
        }

        [Fact]
        public void V1_Save_with_a_changed_code_renames_the_other_versions_and_their_definitions()
        {
            var first = SaveDesign();
            var second = SaveDesign(first.ProcessID, code: first.ProcessCode);
            // Changing the code while saving version 2 also moves version 1. Both rows end up
            // under Leave, and version 1's definition gets its id attribute rewritten while its
            // version attribute stays 1.
            SaveDesign(first.ProcessID, second.VersionID, "Leave", 2);
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_CODE = 'Leave'"));
            Assert.Equal("<process id=\"Leave\" version=\"1\"/>", Sql("SELECT F_DEFINE FROM T_WF_PROCESS_VERSION WHERE F_ID = " + first.VersionID));
        }

        [Fact]
        public void V1_Save_with_a_code_another_process_has_answers_000012()
        {
            SaveDesign(code: "Leave");
            // A new process that asks for a code another process already holds is refused with a
            // message containing 000012. The count check shows that no second process row is left
            // behind.
            Exception e = Assert.ThrowsAny<Exception>(() => SaveDesign(code: "Leave"));
            Assert.Contains("000012", e.Message);
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM T_WF_PROCESS"));
        }

        [Fact]
        public void V1_Save_of_a_new_version_of_a_deployed_process_puts_it_in_testing()
        {
            var first = SaveDesign();
            Deploy(first.ProcessCode);
            // After a deploy, adding a version moves the process status to Testing rather than
            // back to Developing.
            SaveDesign(first.ProcessID, code: first.ProcessCode);
            Assert.Equal("Testing", Sql("SELECT F_STATUS FROM T_WF_PROCESS WHERE F_ID = " + first.ProcessID));
        }

        [Fact]
        public void V1_Save_over_a_disabled_version_answers_000011_and_over_a_deployed_process_000010()
        {
            var first = SaveDesign();
            Deploy(first.ProcessCode);
            // Direct answers with a JObject instead of throwing, so the refusal is read from its
            // message field. Saving over version 1 of a deployed process is refused with 000010.
            JObject refused = Direct("VALRELIO.Workflow.Processes.ProcessVersion", "Save", new ProcessVersionObject.SaveArgs { processId = first.ProcessID, versionId = first.VersionID,
                processCode = first.ProcessCode, processVer = 1, processNameLang = new[] { "zh-CN" }, processName = new[] { "改名" }, define = "<process/>", diagram = "<Changed/>", moduleFullCode = "HR" });
            Assert.Contains("000010", (string)refused["message"]);
            // The refused save changed nothing: the name, diagram and rewritten definition of
            // version 1 are still those of the first save.
            Assert.Equal("请假审批", processes.GetProcessNameById(new ProcessObject.GetProcessNameByIdArgs { ProcessID = first.ProcessID }));
            // Joining the two columns with || lets one assertion check both.
            Assert.Equal("<Diagram/>|<process id=\"" + first.ProcessCode + "\" version=\"1\"/>", Sql("SELECT F_DIAGRAM||'|'||F_DEFINE FROM T_WF_PROCESS_VERSION WHERE F_ID = " + first.VersionID));
            processes.CheckAndDisable(new ProcessObject.CheckAndDisableArgs { processCode = first.ProcessCode });
            // Once the process is disabled, the same save through the controller throws, now with
            // 000011.
            Exception e = Assert.ThrowsAny<Exception>(() => SaveDesign(first.ProcessID, first.VersionID, first.ProcessCode, 1));
            Assert.Contains("000011", e.Message);
        }

        [Fact]
        public void P1_Query_and_QuerySimple_find_by_module_kind_status_and_keyword_in_a_culture()
        {
            SaveDesign(name: "请假审批");
            SaveDesign(name: "报销", kind: "FI");
            // There are two processes in module HR, the second of kind FI. Filtering by module,
            // kind HR, status Developing and a keyword from the first one's zh-CN name finds
            // exactly one.
            var pager = processes.Query(new ProcessObject.QueryArgs { moduleFullCode = "HR", kind = "HR", searchStatus = "Developing", PagerSearch = Page(keyword: "请假") });
            Assert.Equal(1, pager.Total);
            // Both processes have the en-US name Leave, yet searching for Leave finds none, so the
            // keyword is expected to match only the name in the current culture.
            Assert.Equal(0, processes.Query(new ProcessObject.QueryArgs { moduleFullCode = "HR", PagerSearch = Page(keyword: "Leave") }).Total);
            // QuerySimple has no kind filter here, so it reaches the FI process by its name; one
            // hit at page size 10 gives PageCount 1.
            var simple = processes.QuerySimple(new ProcessObject.QueryArgs { moduleFullCode = "HR", PagerSearch = Page("ProcessCode", "报销") });
            Assert.Equal("报销", simple.TemplateList.Single().ProcessName);
            Assert.Equal(1, simple.PagerResult.PageCount);
        }

        [Fact]
        public void P2_QueryEnabledProcess_lists_only_deployed_processes()
        {
            var saved = SaveDesign();
            var args = new ProcessObject.QueryEnabledProcessArgs { ModuleFullCode = "HR", Kind = "HR", OrderKey = "ProcessCode", IsAsc = true };
            // Before deployment the answer is null, not an empty list.
            Assert.Null(processes.QueryEnabledProcess(args));
            Deploy(saved.ProcessCode);
            // The same args now list exactly that one code, ordered ascending by ProcessCode.
            Assert.Equal(new[] { saved.ProcessCode }, processes.QueryEnabledProcess(args).Select(p => p.ProcessCode));
        }

        [Fact]
        public void P3_status_and_name_calls_answer_from_the_process()
        {
            var saved = SaveDesign();
            // Each status value carries a display alias; only the one for Deployed is looked up
            // here.
            Assert.Equal("已发布", processes.GetAllProcessStatus(new ProcessObject.GetAllProcessStatusArgs()).Single(s => s.Value == "Deployed").Alias);
            var byCode = processes.GetProcessStatusByCode(new ProcessObject.GetProcessStatusByCodeArgs { processCode = saved.ProcessCode });
            // A fresh process reports status code Developing, the alias of that status and its
            // zh-CN name.
            Assert.Equal(new[] { "Developing", "开发中", "请假审批" }, new[] { byCode.StatusCode, byCode.StatusName, byCode.ProcessName });
            var byBiz = processes.GetProcessStatusByBiz(new ProcessObject.GetProcessStatusByBizArgs { ModuleFullCode = "HR", Kind = "HR" });
            Assert.Equal(saved.ProcessCode, byBiz.Single().ProcessCode);
            Assert.Equal("请假审批", processes.GetProcessNameById(new ProcessObject.GetProcessNameByIdArgs { ProcessID = saved.ProcessID }));
            // An unknown process id gives null rather than an exception.
            Assert.Null(processes.GetProcessNameById(new ProcessObject.GetProcessNameByIdArgs { ProcessID = 999 }));
        }

        [Fact]
        public void P4_CheckAndDeploy_without_running_instances_deploys_process_and_newest_version()
        {
            var saved = SaveDesign();
            // No instance rows exist, so CheckAndDeploy reports zero. It then marks both the
            // process and its newest version Deployed and records the deploying user's full id on
            // the version.
            Assert.Equal(0, Deploy(saved.ProcessCode).ProcessInstanceCount);
            Assert.Equal("Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS WHERE F_ID = " + saved.ProcessID));
            Assert.Equal("Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_ID = " + saved.VersionID));
            Assert.Equal("ORG.HR/u1.S", Sql("SELECT F_DEPLOY_FULL_ID FROM T_WF_PROCESS_VERSION WHERE F_ID = " + saved.VersionID));
        }

        [Fact]
        public void P4_CheckAndDeploy_with_a_running_instance_counts_it_and_leaves_the_process()
        {
            var saved = SaveDesign();
            // One Running instance of version 1 is enough for CheckAndDeploy to report a count of
            // 1 and leave the process in Developing.
            AddFlowRow(saved.ProcessCode, 1, "Running");
            Assert.Equal(1, Deploy(saved.ProcessCode).ProcessInstanceCount);
            Assert.Equal("Developing", Sql("SELECT F_STATUS FROM T_WF_PROCESS WHERE F_ID = " + saved.ProcessID));
        }

        [Fact]
        public void P5_CheckAndDisable_disables_process_and_newest_version()
        {
            var saved = SaveDesign();
            Deploy(saved.ProcessCode);
            // Disable makes the same check: with no running instance it reports zero, disables the
            // process and stamps the disabling user on the newest version.
            Assert.Equal(0, processes.CheckAndDisable(new ProcessObject.CheckAndDisableArgs { processCode = saved.ProcessCode }).ProcessInstanceCount);
            Assert.Equal("Disabled", Sql("SELECT F_STATUS FROM T_WF_PROCESS WHERE F_ID = " + saved.ProcessID));
            Assert.Equal("ORG.HR/u1.S", Sql("SELECT F_DISABLED_FULL_ID FROM T_WF_PROCESS_VERSION WHERE F_ID = " + saved.VersionID));
        }

        [Fact]
        public void P6_ProcessUnUpSet_redeploys_and_drops_the_developing_versions()
        {
            var first = SaveDesign();
            Deploy(first.ProcessCode);
            SaveDesign(first.ProcessID, code: first.ProcessCode);
            // After a deploy and a new version, ProcessUnUpSet returns the process to Deployed and
            // deletes the Developing version 2. The single-value query then returns version 1's
            // id.
            Assert.True(processes.ProcessUnUpSet(new ProcessObject.ProcessUnUpSetArgs { processCode = first.ProcessCode }));
            Assert.Equal("Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS WHERE F_ID = " + first.ProcessID));
            Assert.Equal(first.VersionID, Sql("SELECT F_ID FROM T_WF_PROCESS_VERSION"));
        }

        [Fact]
        public void P7_Delete_removes_a_developing_process_and_refuses_a_deployed_one_with_000007()
        {
            var developing = SaveDesign();
            var deployed = SaveDesign(name: "报销");
            Deploy(deployed.ProcessCode);
            // A Developing process can be deleted; the deployed one is refused with 000007 and
            // stays as the only process row.
            Assert.True(processes.Delete(new ProcessObject.DeleteArgs { id = developing.ProcessID }));
            Exception e = Assert.ThrowsAny<Exception>(() => processes.Delete(new ProcessObject.DeleteArgs { id = deployed.ProcessID }));
            Assert.Contains("000007", e.Message);
            Assert.Equal(deployed.ProcessID, Sql("SELECT F_ID FROM T_WF_PROCESS"));
            // The two subqueries add up the version and org rows left under the deleted code; zero
            // means both went with the process.
            Assert.Equal(0L, Sql("SELECT (SELECT COUNT(*) FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_CODE = '" + developing.ProcessCode + "') + (SELECT COUNT(*) FROM T_WF_PROCESS_ORG WHERE F_PROCESS_CODE = '" + developing.ProcessCode + "')"));
            // The freed code can be taken again: the new process starts at version 1, and
            // deploying the code deploys that new row.
            var again = SaveDesign(code: developing.ProcessCode);
            Deploy(developing.ProcessCode);
            Assert.Equal("1|Deployed", Sql("SELECT F_PROCESS_VER||'|'||F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_ID = " + again.VersionID));
        }

        [Fact]
        public void P8_UpdateProcessKind_and_DeleteProcessByKind()
        {
            SaveDesign(kind: "A");
            SaveDesign(kind: "B");
            // Only the process of kind A in module HR moves to kind C; the B process is untouched.
            processes.UpdateProcessKind(new ProcessObject.UpdateProcessKindArgs { ModuleFullCode = "HR", OldKind = "A", NewKind = "C" });
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM T_WF_PROCESS WHERE F_KIND = 'C'"));
            // Deleting kind C leaves the B process as the only row.
            processes.DeleteProcessByKind(new ProcessObject.DeleteProcessByKindArgs { ModuleFullCode = "HR", Kind = "C" });
            Assert.Equal("B", Sql("SELECT F_KIND FROM T_WF_PROCESS"));
        }

        [Fact]
        public void P8_a_new_process_after_DeleteProcessByKind_does_not_take_over_the_deleted_ones_versions()
        {
            var deleted = SaveDesign(kind: "A");
            SaveDesign(deleted.ProcessID, code: deleted.ProcessCode, kind: "A");
            // Deleting by kind also removes both versions and the org rows, counted across the
            // whole tables.
            processes.DeleteProcessByKind(new ProcessObject.DeleteProcessByKindArgs { ModuleFullCode = "HR", Kind = "A" });
            Assert.Equal(0L, Sql("SELECT (SELECT COUNT(*) FROM T_WF_PROCESS_VERSION) + (SELECT COUNT(*) FROM T_WF_PROCESS_ORG)"));
            // A new process with the old code gets a new id and starts again at version 1. Looking
            // the code up returns the new version rather than a row of the deleted process.
            var saved = SaveDesign(code: deleted.ProcessCode);
            Assert.NotEqual(deleted.ProcessID, saved.ProcessID);
            Assert.Equal(1, saved.ProcessVer);
            Assert.Equal(saved.VersionID, versions.GetProcessXmlAndNextCode(new ProcessVersionObject.GetProcessXmlAndNextCodeArgs { processCode = deleted.ProcessCode }).ID);
        }

        [Fact]
        public void P9_QueryModuleTree_lists_the_root_rows_or_the_rows_under_a_full_code()
        {
            // Adds a level-2 row under HR. HR itself is not inserted here, so the assertions
            // expect it to come from the base test data.
            Sql("INSERT INTO T_SYS_MODULE_TREE (F_CODE, F_NAME, F_FULL_CODE, F_FULL_NAME, F_LEVEL) VALUES ('Pay', '薪酬', 'HR.Pay', '人事.薪酬', 2)");
            // With no fullCode only the root row is listed, not the level-2 one.
            var root = processes.QueryModuleTree(new ProcessObject.QueryModuleTreeArgs()).Cast<VALRELIO.Services.Common.Entities.ModuleTree>();
            Assert.Equal(new[] { "HR" }, root.Select(m => m.FullCode));
            // With fullCode HR only HR.Pay is listed.
            var under = processes.QueryModuleTree(new ProcessObject.QueryModuleTreeArgs { fullCode = "HR" }).Cast<VALRELIO.Services.Common.Entities.ModuleTree>();
            Assert.Equal(new[] { "HR.Pay" }, under.Select(m => m.FullCode));
        }

        [Fact]
        public void P10_process_service_codes_repeats_and_lookup()
        {
            IProcessService service = ServiceFactory.GetService<IProcessService>();
            var saved = SaveDesign(code: "Leave");
            // With one process saved under the code Leave, asking for two codes gives Process1 and
            // Process2.
            Assert.Equal(new[] { "Process1", "Process2" }, service.GetNextProcessCode(new ProcessObject.GetNextProcessCodeArgs { iNum = 2 }));
            // A code in use counts as a repeat unless the processID given is the process that
            // holds it, so a process can be saved again under its own code.
            Assert.True(service.IsRepeatProcessCode(new ProcessObject.IsRepeatProcessCodeArgs { processCode = "Leave" }));
            Assert.False(service.IsRepeatProcessCode(new ProcessObject.IsRepeatProcessCodeArgs { processID = saved.ProcessID, processCode = "Leave" }));
            Assert.Equal(saved.ProcessID, service.GetProcessByCode(new ProcessObject.GetProcessByCodeArgs { processCode = "Leave" }).ID);
            // Looking up by an unknown id throws with 000001.
            Exception e = Assert.ThrowsAny<Exception>(() => service.GetProcessByCode(new ProcessObject.GetProcessByCodeArgs { processID = 999 }));
            Assert.Contains("000001", e.Message);
        }

        [Fact]
        public void V2_Query_and_QueryAndInstanceCount_list_versions_with_instance_counts()
        {
            var first = SaveDesign();
            SaveDesign(first.ProcessID, code: first.ProcessCode);
            // Version 1 gets one running and two finished instance rows; version 2 gets none.
            AddFlowRow(first.ProcessCode, 1, "Running");
            AddFlowRow(first.ProcessCode, 1, "Finished");
            AddFlowRow(first.ProcessCode, 1, "Finished");
            var args = new ProcessVersionObject.QueryArgs { processCode = first.ProcessCode, PagerSearch = Page("ProcessVer") };
            // Query with no status filter lists both versions.
            Assert.Equal(2, versions.Query(args).Total);
            args.searchStatus = "Developing";
            // Filtered to Developing and ordered by ProcessVer, the counting query returns version
            // 2 and then version 1. The counts are 0 finished for version 2, and 1 running and 2
            // finished for version 1.
            var counted = versions.QueryAndInstanceCount(args).Data.Cast<ProcessVersionCountQuery>().ToList();
            Assert.Equal(new[] { 2, 1 }, counted.Select(v => v.ProcessVer));
            Assert.Equal(new[] { 0, 1, 2 }, new[] { counted[0].FinishedCount, counted[1].RunningCount, counted[1].FinishedCount });
        }

        [Fact]
        public void V3_GetProcessXmlAndNextCode_and_GetPriorProcessCode()
        {
            var saved = SaveDesign(code: "Leave", ver: 1);
            // Asking for the next code and version fills the Prior fields as well as the name,
            // diagram and definition.
            var xml = versions.GetProcessXmlAndNextCode(new ProcessVersionObject.GetProcessXmlAndNextCodeArgs { processCode = "Leave", needNextProcessCode = true, needNextProcessVer = true });
            // By the assertions, PriorProcessCode carries the next generated code Process1 while
            // PriorProcessVer stays 1.
            Assert.Equal(new[] { "请假审批", "<Diagram/>", "<process id=\"Leave\" version=\"1\"/>", "Process1" }, new[] { xml.strFileName, xml.strChartXml, xml.strFlowXml, xml.PriorProcessCode });
            Assert.Equal(saved.VersionID, xml.ID);
            Assert.Equal(1, xml.PriorProcessVer);
            // For the single saved version it answers Leave and 1.
            var prior = versions.GetPriorProcessCode(new ProcessVersionObject.GetPriorProcessCodeArgs { processCode = "Leave" });
            Assert.Equal(new object[] { "Leave", 1 }, new object[] { prior.ProcessCode, prior.ProcessVer });
        }

        [Fact]
        public void V4_Delete_removes_a_developing_version_but_not_the_last_one()
        {
            var first = SaveDesign();
            var second = SaveDesign(first.ProcessID, code: first.ProcessCode);
            // A developing version can be deleted while another remains. Deleting the last one
            // returns false and leaves its row.
            Assert.True(versions.Delete(new ProcessVersionObject.DeleteArgs { id = second.VersionID }));
            Assert.False(versions.Delete(new ProcessVersionObject.DeleteArgs { id = first.VersionID }));
            Assert.Equal(first.VersionID, Sql("SELECT F_ID FROM T_WF_PROCESS_VERSION"));
        }

        [Fact]
        public void V6_both_picture_calls_return_the_stored_image()
        {
            var saved = SaveDesign();
            // The three bytes sent as Base64 in SaveDesign come back both by version id and by
            // process code, the latter tagged image/png.
            Assert.Equal(new byte[] { 1, 2, 3 }, versions.GetProcessPathWayPngById(new ProcessVersionObject.GetProcessPathWayPngByIdArgs { processVersionID = saved.VersionID }).Content);
            var png = versions.GetProcessPngByCode(new ProcessVersionObject.GetProcessPngByCodeArgs { ProcessCode = saved.ProcessCode });
            Assert.Equal(new byte[] { 1, 2, 3 }, png.Content);
            Assert.Equal("image/png", png.MimeType);
        }

        [Fact]
        public void V7_GetAllProcessVersionStatus_lists_the_three_statuses()
        {
            var statuses = versions.GetAllProcessVersionStatus(new ProcessVersionObject.GetAllProcessVersionStatusArgs());
            // There are exactly three version statuses, in the order Developing, Deployed,
            // Disabled.
            Assert.Equal(new[] { "Developing", "Deployed", "Disabled" }, statuses.Select(s => s.Value));
        }

        [Fact]
        public void E1_process_side_entity_services_resolve_and_store_their_entities()
        {
            var saved = SaveDesign();
            ISubscriberService subscribers = ServiceFactory.GetService<ISubscriberService>();
            // Subscriber and Permission are stored through the generic InsertEntity of their
            // services.
            subscribers.InsertEntity(new Subscriber { EventName = "Start", ProcessCode = saved.ProcessCode, ProcessVersion = 1 });
            IPermissionService permissions = ServiceFactory.GetService<IPermissionService>();
            permissions.InsertEntity(new Permission { OrgFullID = "ORG.HR", ModuleFullCode = "HR" });
            IProcessOrgService orgs = ServiceFactory.GetService<IProcessOrgService>();
            Assert.True(orgs.Save(new ProcessOrgObject.SaveArgs { processCode = saved.ProcessCode, processVer = 1, orgFIDs = new[] { "A", "B" }, orgFNames = new[] { "a", "b" }, orgScripts = new[] { "", "" } }));
            // A new Criteria counts the single subscriber inserted above.
            Assert.Equal(1, subscribers.GetEntityListCount(new Criteria()));
            Assert.Equal("HR", permissions.GetEntityList(new Criteria()).Single().ModuleFullCode);
            var process = ServiceFactory.GetService<IProcessService>().GetEntity(saved.ProcessID);
            // The process entity now lists only A and B: the org Save replaced the ORG.HR row that
            // SaveDesign stored for this code and version.
            Assert.Equal(new[] { "A", "B" }, process.ProcessOrg.Select(o => o.OrgFID));
            // Only the resolution of IRepositoryService is checked.
            Assert.NotNull(ServiceFactory.GetService<IRepositoryService>());
        }
    }
}

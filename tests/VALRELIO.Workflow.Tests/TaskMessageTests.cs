/*
 * Tests the task-message controller against task rows written straight into the workflow tables,
 * plus one process run by the engine itself. The constructor builds a fresh instance for every
 * test, and each test reads it back through recall checks, permission bits, URL and annotation
 * lookups, paged queries and portal lists. Some tests first change rows with raw SQL or switch
 * OrgDirectory.CurrentUserID. They then build a new controller so that later calls run as the user
 * just set. The last test goes through DirectRouter, the JSON RPC entry point, instead of calling
 * a controller method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Runtime.WebUI.Query;
using VALRELIO.Services.Organization;
using VALRELIO.Workflow.TaskMessage.Controllers;
using VALRELIO.Workflow.TaskMessage.Entities;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;
using Xunit;

namespace VALRELIO.Workflow.Tests
{
    /// <summary>
    /// The rows of a started and advanced instance, as the engine writes them: the flow row, the first
    /// activity done by u1 (t1), the second running for u1 (t2) and a message to u1 (m1), each task
    /// with its TaskContent row.
    /// </summary>
    public class TaskMessageTests : WorkflowTest
    {
        private const string QueryEntity = "VALRELIO.Workflow.TaskMessage.TaskMessageQuery";
        private readonly TaskMessageUIController controller = new TaskMessageUIController();
        private readonly ITaskService tasks = ServiceFactory.GetService<ITaskService>();
        private readonly ITaskContentService contents = ServiceFactory.GetService<ITaskContentService>();
        /// <summary>
        /// Set once in the constructor. xUnit builds a new class instance for every test, so each
        /// test gets its own four IDs.
        /// </summary>
        private readonly long flow, t1, t2, m1;

        public TaskMessageTests()
        {
            AddPerson("u2", "李四", "ORG.HR");
            Task row = new Task { Type = TaskType.Process, Kind = TaskKind.Flow, Status = TaskStatus.Running, Name = "请假", ProcessCode = "leave", ProcessVersion = 1,
                Key1 = "HR.Leave", Data1 = "42", ModuleFullCode = "HR", CreatorFullID = "ORG.HR/u1.S", CreatorName = "张三", StarTime = new DateTime(2024, 5, 1, 9, 0, 0) };
            // The flow row points at itself: its ID exists only after the insert, so FlowID is
            // copied from it and the row is written a second time.
            tasks.InsertEntity(row);
            flow = row.FlowID = row.ID;
            tasks.UpdateEntity(row);
            // Only t1 carries a URL template. M4 expects t2 to inherit it, and t1's terminator u1
            // is what gives u1 recall rights on t2.
            t1 = Add(MessageKind.Task, TaskStatus.Finished, 9, "<Root><Days/></Root>");
            Task done = tasks.GetEntity(t1);
            done.TerminatorID = "u1.S";
            done.TerminatorName = "张三";
            done.OpenTime = new DateTime(2024, 5, 1, 9, 30, 0);
            tasks.UpdateEntity(done);
            t2 = Add(MessageKind.Task, TaskStatus.Running, 10, null);
            m1 = Add(MessageKind.Message, TaskStatus.Running, 11, null);
        }

        /// <summary>
        /// Inserts an activity under the flow together with a TaskContent row that shares its ID.
        /// The hour (9, 10 or 11) makes each task's name, unit code, URL and times unique, so tests
        /// can tell the tasks apart by name, e.g. "请假-10" is t2.
        /// </summary>
        private long Add(MessageKind messageKind, TaskStatus status, int hour, string urlTemplate)
        {
            Task task = new Task { Type = TaskType.Task, Kind = TaskKind.Task, MessageKind = messageKind, Status = status, FlowID = flow, ParentID = flow,
                Name = "请假-" + hour, UnitCode = "a" + hour, ExecutorFullID = "ORG.HR/u1.S", ExecutorID = "u1.S", ExecutorName = "张三",
                CreatorFullID = "ORG.HR/u1.S", CreatorName = "张三", CreateTime = new DateTime(2024, 5, 1, hour, 0, 0), StarTime = new DateTime(2024, 5, 1, hour, 0, 0) };
            tasks.InsertEntity(task);
            contents.InsertEntity(new TaskContent { ID = task.ID, FlowID = flow, URL = "leave.aspx?id=42&t=" + hour, URLTemplate = urlTemplate,
                URLTemplateContent = "<form/>", Trigger = "open" });
            return task.ID;
        }

        /// <summary>
        /// Builds a first-page query for the task-message query entity. A size of 0 is used only
        /// where the tests just count rows.
        /// </summary>
        private static QueryPlan Plan(int size, params QueryFilter[] filters)
        {
            return new QueryPlan { QueryEntity = QueryEntity, Index = 0, Size = size, Filters = filters.ToList(), Properties = new List<QueryProperty>() };
        }

        private static QueryFilter Limit(string sql) { return new QueryFilter { Op = OpType.Limit, Value = sql }; }

        private static QueryFilter Mine() { return new QueryFilter { Name = "ExecutorID", Op = OpType.Equal, Value = "u1.S" }; }

        [Fact]
        public void M1_recall_and_can_process_checks_follow_the_rows()
        {
            Assert.True(controller.CanRecover((int)t2));
            Assert.False(controller.CanRecover((int)t1));
            Assert.True(controller.FlowCanProcess((int)t1));
            Assert.True(controller.BizFlowCanProcess("HR", "42"));
            Assert.True(controller.TaskIsRunning((int)t2));
            Assert.False(controller.TaskIsRunning((int)t1));
            Assert.Equal(1, controller.GetBroadTaskCount((int)t2));
            // Finishing the flow row directly in SQL takes away recall from its running task and
            // processing from its tasks.
            Sql("UPDATE T_WF_TASK SET F_STATUS = 'Finished' WHERE F_ID = " + flow);
            Assert.False(controller.CanRecover((int)t2));
            Assert.False(controller.FlowCanProcess((int)t1));
        }

        [Fact]
        public void M2_getTaskID_and_getFlowID_find_the_instance_of_a_business_record()
        {
            // Both lookups go from the business key "HR.Leave" and record "42" (Key1 and Data1 of
            // the flow row) to the flow ID. getFlowID also filters on the flow status, so
            // "Finished" finds nothing while the flow runs.
            Assert.Equal(new[] { flow.ToString() }, controller.getTaskID("HR.Leave", "42", null));
            Assert.Equal(new[] { flow.ToString() }, controller.getFlowID("HR.Leave", "42", new[] { "Running", "Paused" }));
            Assert.Empty(controller.getFlowID("HR.Leave", "42", new[] { "Finished" }));
        }

        [Fact]
        public void M3_GetUserInfo_GetTaskCanProcess_and_GetOperCode_for_the_signed_in_user()
        {
            var user = controller.GetUserInfo();
            Assert.Equal("u1.S", user.UserData);
            // The filter is a quoted, comma-separated list: the org code, the person's full ID,
            // then the user ID.
            Assert.Equal("'ORG.HR','ORG.HR/u1.S','u1.S'", user.OrgFilter);
            var can = controller.GetTaskCanProcess((int)t2);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { can.canProcess, can.canCallback, can.freeTask });
            // Combines the bit the executor of a task gets (0x0002, as u3 shows in the portal
            // test) with the bit the finisher of the previous activity gets (0x0040). u1 is both
            // for t2.
            Assert.Equal(0x0002 | 0x0040, controller.GetOperCode(t2));
            can = controller.GetTaskCanProcess((int)flow);
            Assert.Equal(new[] { 0, 1, 0 }, new[] { can.canProcess, can.canCallback, can.freeTask });
            // A second org row for the same person adds ORG.FIN entries to the filter, and they
            // sort ahead of the ORG.HR ones.
            Sql("INSERT INTO T_SYS_ORG (F_ID, F_NAME, F_FULL_ID, F_KIND, F_TREE_KIND) VALUES ('u1@FIN', '张三', 'ORG.FIN/u1.S', 'Person', 'Org')");
            Assert.Equal("'ORG.FIN','ORG.FIN/u1.S','ORG.HR','ORG.HR/u1.S','u1.S'", controller.GetUserInfo().OrgFilter);
            // u2 neither runs t2 nor finished t1, so every flag and the OperCode come back 0.
            OrgDirectory.CurrentUserID = "u2";
            can = new TaskMessageUIController().GetTaskCanProcess((int)t2);
            Assert.Equal(new[] { 0, 0 }, new[] { can.canProcess, can.canCallback });
            Assert.Equal(0, new TaskMessageUIController().GetOperCode(t2));
        }

        [Fact]
        public void M4_GetTaskContent_and_GetTaskURL_take_the_template_from_an_earlier_activity()
        {
            Assert.Equal("请假-10", controller.GetTaskContent((int)t2).Name);
            var url = controller.GetTaskURL((int)t2);
            Assert.Equal("Task", url.type);
            Assert.Equal("leave.aspx?id=42&t=10", url.url);
            // t2's own URLTemplate is null, so the template comes from t1, the earlier activity of
            // the same flow.
            Assert.Equal("<Root><Days/></Root>", url.urlTemplate);
            Assert.Equal("open", url.trigger);
        }

        [Fact]
        public void M5_annotation_is_written_to_the_task_and_its_content()
        {
            Assert.Equal("<form/>", controller.GetAnnotateTemplate((int)t2).template);
            string remark = new string('意', 40);
            // The 40-character remark comes back whole from GetAnnotate, but the task row keeps
            // only 32 characters of it.
            controller.SetAnnotate((int)t2, "同意", remark);
            var annotate = controller.GetAnnotate((int)t2);
            Assert.True(annotate.success);
            Assert.Equal("同意", annotate.result);
            Assert.Equal(remark, annotate.remark);
            Assert.Equal(32, tasks.GetEntity(t2).Remark.Length);
        }

        [Fact]
        public void M6_GetTaskList_and_GetTaskListCount_page_the_users_running_tasks()
        {
            // With page size 1 the page holds one entity while Total still counts both running
            // rows of u1 (t2 and m1).
            var page = controller.GetTaskList(Plan(1, Mine(), Limit("@Status@='Running'")));
            Assert.Equal(2, page.Total);
            TaskMessageQuery first = (TaskMessageQuery)Assert.Single(page.Entities);
            Assert.Equal(0x0002 | 0x0040, first.OperCode);
            Assert.Equal(2, controller.GetTaskListCount(Plan(1, Mine(), Limit("@Status@='Running'"))));
        }

        [Fact]
        public void M6_Limit_filters_turn_LT_GT_and_urger_placeholders_into_SQL()
        {
            // @LT@@GT@ becomes <>, so among u1's three tasks only the finished t1 is counted.
            Assert.Equal(1, controller.GetTaskListCount(Plan(0, Mine(), Limit("@Status@ @LT@@GT@ 'Running'"))));
            Sql("UPDATE T_WF_TASK SET F_SPONSOR_ID = 'u2.S' WHERE F_ID = " + t2);
            Assert.Equal(1, controller.GetTaskListCount(Plan(0, Limit("@SponsorID@ = 'u2.S' AND @CExecutorName@ IS NULL"))));
            ServiceFactory.GetService<IUrgerService>().InsertEntity(new Urger { TaskID = t2, FlowID = flow, UrgerFullID = "ORG.HR/u2.S", UrgerName = "李四", Content = "请尽快" });
            // @Urger@ and the column placeholders inside the subquery are also mapped. Only t2 has
            // an urger row, so it is the single result.
            var page = controller.GetTaskList(Plan(10, Limit("@ID@ IN (SELECT @TaskID@ FROM @Urger@ WHERE @UrgerFullID@ LIKE '%/u2.S')")));
            Assert.Equal(t2, ((TaskMessageQuery)Assert.Single(page.Entities)).ID);
            // The OrgFilter string can be pasted into an IN list. The doubled quote in 'O''Neil'
            // passes through as SQL escaping, and the three tasks with an executor full ID match.
            Assert.Equal(3, controller.GetTaskListCount(Plan(0, Limit("@ExecutorFullID@ IN (" + controller.GetUserInfo().OrgFilter + ") AND @Name@ <> 'O''Neil'"))));
            // A real table name in the fragment is rejected rather than run, and the exception
            // message names the table.
            Assert.Contains("T_SYS_ORG", Assert.ThrowsAny<Exception>(() => controller.GetTaskListCount(Plan(0, Limit("@ID@ IN (SELECT F_PARENT_ID FROM T_SYS_ORG)")))).Message);
        }

        [Fact]
        public void M7_GetTaskConterConfig_returns_the_text_of_the_language()
        {
            // Each language has its own column, named with the language code, so the code and the
            // language pick one cell. An unknown code yields an empty string.
            Sql("INSERT INTO T_WF_TASK_CENTER (F_CODE, \"F_CONFIG_DATA_zh-CN\", \"F_CONFIG_DATA_en-US\") VALUES ('portal', '待办', 'To do')");
            Assert.Equal("To do", controller.GetTaskConterConfig("portal", "en-US"));
            Assert.Equal("待办", controller.GetTaskConterConfig("portal", "zh-CN"));
            Assert.Equal("", controller.GetTaskConterConfig("none", "zh-CN"));
        }

        [Fact]
        public void M8_portal_SQL_lists_todo_and_done_tasks()
        {
            TaskPortalQuery one = controller.GetTaskMessageForGXT_SQL(t2.ToString());
            Assert.Equal("请假-10", one.Name);
            Assert.Equal(TaskStatus.Running, one.Status);
            // The module list arrives already quoted. The expected XML is compared character for
            // character, including the double space.
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?><result><CountInfo  Count=\"2\" CollAppModuleSign=\"HR\"  errorMessage=\"\" /></result>",
                controller.GetTaskListCountForGXT_SQL("todoandread", null, "\"HR\""));
            Assert.Equal(new[] { "请假-11" }, controller.GetTaskListForPortal_SQL("todoandread", null, 1).Select(t => t.Name));
            Assert.Equal(new[] { "请假-9" }, controller.GetTaskListForPortal_SQL("processed", "u1.S", 0).Select(t => t.Name));
            Assert.Contains("其他用户", Assert.ThrowsAny<Exception>(() => controller.GetTaskListForPortal_SQL("todo", "u2.S", 0)).Message);
        }

        [Fact]
        public void Portal_answers_to_do_done_recall_and_URL_from_the_rows_the_engine_writes()
        {
            AddPerson("u3", "王五", "ORG.HR");
            // Deploys a two-step process: activity a goes to u2, then activity b goes to u3.
            // Activity b defines the URL, trigger, URL template and an XML-escaped annotation
            // template.
            Sql("INSERT INTO T_WF_PROCESS (F_PROCESS_CODE, F_PROCESS_NAME, F_MODULE_FULL_CODE, F_STATUS) VALUES ('P1', '请假', 'HR', 'Deployed')");
            Sql("INSERT INTO T_WF_PROCESS_VERSION (F_PROCESS_CODE, F_PROCESS_NAME, F_PROCESS_VER, F_STATUS, F_DEFINE) VALUES ('P1', '{\"zh-CN\":\"请假\"}', 1, 'Deployed', "
                + "'<process id=\"P1\" version=\"1\"><startEvent id=\"s\"/><userTask id=\"a\" name=\"部门审批\" performer=\"ORG.HR/u2.S\"/><userTask id=\"b\" name=\"经理审批\" performer=\"ORG.HR/u3.S\" url=\"leave.aspx\" trigger=\"open\">"
                + "<urlTemplate><ROOT><Days/></ROOT></urlTemplate><annotateTemplate>&lt;form/&gt;</annotateTemplate></userTask>"
                + "<endEvent id=\"e\"/><sequenceFlow sourceRef=\"s\" targetRef=\"a\"/><sequenceFlow sourceRef=\"a\" targetRef=\"b\"/><sequenceFlow sourceRef=\"b\" targetRef=\"e\"/></process>')");
            string started = ServiceFactory.GetService<VALRELIO.Workflow.Processes.Services.IRuntimeService>().Start("P1", 0, "", "D1", null);
            Assert.Equal(new[] { started }, controller.getFlowID("HR", "D1", new[] { "Running" }));
            OrgDirectory.CurrentUserID = "u2";
            TaskPortalQuery todo = Assert.Single(new TaskMessageUIController().GetTaskListForPortal_SQL("todo", null, 0));
            // Advance is called on the IRuntimeService from the usings. Start above uses the one
            // in VALRELIO.Workflow.Processes.Services.
            ServiceFactory.GetService<IRuntimeService>().Advance(todo.ID.ToString(), "可以", "同意", null);
            TaskMessageUIController portal = new TaskMessageUIController();
            Assert.Equal(new[] { "部门审批|Finished|同意" }, portal.GetTaskListForPortal_SQL("processed", null, 0).Select(t => t.Content + "|" + t.Status + "|" + t.Result));
            Assert.Empty(portal.GetTaskListForPortal_SQL("todo", null, 0));
            OrgDirectory.CurrentUserID = "u3";
            TaskPortalQuery next = Assert.Single(new TaskMessageUIController().GetTaskListForPortal_SQL("todo", "u3.S", 0));
            OrgDirectory.CurrentUserID = "u2";
            // u2 finished activity a, so u2 may recall b and holds only the 0x0040 bit on it.
            Assert.True(portal.CanRecover((int)next.ID));
            Assert.Equal(0x0040, portal.GetOperCode(next.ID));
            var url = portal.GetTaskURL((int)next.ID);
            // The template comes back re-serialized ("<Days />"), and the escaped annotation
            // template comes back unescaped.
            Assert.Equal("leave.aspx|<ROOT><Days /></ROOT>|open|<form/>", url.url + "|" + url.urlTemplate + "|" + url.trigger + "|" + portal.GetAnnotateTemplate((int)next.ID).template);
            // For the flow ID itself the URL type is "Process" rather than "Task".
            Assert.Equal("Process", portal.GetTaskURL(int.Parse(started)).type);
            OrgDirectory.CurrentUserID = "u3";
            Assert.Equal(0x0002, new TaskMessageUIController().GetOperCode(next.ID));
        }

        [Fact]
        public void Deleted_task_answers_the_task_deleted_error()
        {
            // Both the task row and its content row are removed. Each call below then fails with
            // the same deleted-task message.
            tasks.DeleteEntity(t2);
            contents.DeleteEntity(t2);
            Assert.Contains("任务已被删除", Assert.ThrowsAny<Exception>(() => controller.GetTaskURL((int)t2)).Message);
            Assert.Contains("任务已被删除", Assert.ThrowsAny<Exception>(() => controller.GetAnnotate((int)t2)).Message);
            Assert.Contains("任务已被删除", Assert.ThrowsAny<Exception>(() => controller.GetTaskCanProcess((int)t2)).Message);
            Assert.Contains("任务已被删除", Assert.ThrowsAny<Exception>(() => controller.GetAnnotateTemplate((int)t2)).Message);
            Assert.Contains("任务已被删除", Assert.ThrowsAny<Exception>(() => controller.GetOperCode(t2)).Message);
        }

        [Fact]
        public void Q1_ProjectModuleTree_QueryByCriteria_returns_module_tree_rows()
        {
            Sql("INSERT INTO T_SYS_MODULE_TREE (F_CODE, F_NAME, F_FULL_CODE, F_FULL_NAME, F_LEVEL) VALUES ('Pay', '薪酬', 'HR.Pay', '人事.薪酬', 2)");
            // The request is a JSON RPC envelope: action names the class, method the call, and
            // data holds the query plan. The answer's result carries Total and Data, and the Level
            // filter matches only the inserted level-2 module row.
            JObject answer = JObject.Parse(DirectRouter.Handle("{\"type\":\"rpc\",\"tid\":1,\"action\":\"VALRELIO.Workflow.Processes.ProjectModuleTree\",\"method\":\"QueryByCriteria\"," +
                "\"data\":[{\"QueryEntity\":\"ModuleTree\",\"Index\":0,\"Size\":10,\"Filters\":[{\"Name\":\"Level\",\"Op\":\"Equal\",\"Value\":\"2\"}]}]}"));
            Assert.Equal(1, (int)answer["result"]["Total"]);
            Assert.Equal("HR.Pay", (string)answer["result"]["Data"][0]["FullCode"]);
        }
    }
}

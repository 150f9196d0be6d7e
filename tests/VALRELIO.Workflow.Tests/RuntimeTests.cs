/*
 * Drives instances and tasks of process P1, laid out in the class summary, through the three
 * runtime controllers and the two runtime services, then checks the effects by reading T_WF_TASK
 * and its side tables with Sql. The constructor adds the performers and a deployed version 1.
 * Deploy inserts further versions that change t1's performer, its name or the t1→t2 condition, for
 * the version-move, refresh and deploy tests. Start, Row, Column, As and To carry each test along:
 * start an instance, find an activity's newest row, read its fields, switch user, and name the
 * next activity with its executors. DeployWith, DisableWith and Running drive and observe the
 * deploy and disable options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Services.Organization;
using VALRELIO.Workflow.Biz.Processes.JsonDataType;
using VALRELIO.Workflow.Biz.ProcessInstances.JsonDataType;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;
using VALRELIO.Workflow.Tasks.Services;
using Xunit;
using InstanceController = VALRELIO.Workflow.ProcessInstances.Controllers.RuntimeUIController;
using ProcessController = VALRELIO.Workflow.Processes.Controllers.RuntimeUIController;
using ProcessUIController = VALRELIO.Workflow.Processes.Controllers.ProcessUIController;
using ProcessVersionUIController = VALRELIO.Workflow.Processes.Controllers.ProcessVersionUIController;
using ProcessRuntime = VALRELIO.Workflow.Processes.Services.IRuntimeService;
using Task = VALRELIO.Workflow.Tasks.Task;
using TaskController = VALRELIO.Workflow.Tasks.Controllers.RuntimeUIController;
using TaskRuntime = VALRELIO.Workflow.Tasks.Services.IRuntimeService;

namespace VALRELIO.Workflow.Tests
{
    /// <summary>
    /// 流程 P1（模块 HR）：开始 → t1（u2）；t1 结果“不同意” → 结束，其他 → t2（u3）；t2 → 结束。发起人 u1。
    /// </summary>
    public class RuntimeTests : WorkflowTest
    {
        /// <summary>
        /// Three controllers named RuntimeUIController in different namespaces are told apart by
        /// the aliases in the usings. The two runtime services are resolved through ServiceFactory
        /// each time a test instance is built.
        /// </summary>
        private readonly ProcessController processes = new ProcessController();
        private readonly TaskController tasks = new TaskController();
        private readonly InstanceController instances = new InstanceController();
        private readonly ProcessUIController definitions = new ProcessUIController();
        private readonly ProcessVersionUIController versions = new ProcessVersionUIController();
        private readonly ProcessRuntime processRuntime = ServiceFactory.GetService<ProcessRuntime>();
        private readonly TaskRuntime taskRuntime = ServiceFactory.GetService<TaskRuntime>();

        /// <summary>
        /// u2 and u3 join ORG.HR to be the performers of t1 and t2. P1 is inserted already
        /// Deployed, with version 1 whose t1 is performed by u2.
        /// </summary>
        public RuntimeTests()
        {
            AddPerson("u2", "李四", "ORG.HR");
            AddPerson("u3", "王五", "ORG.HR");
            Sql("INSERT INTO T_WF_PROCESS (F_PROCESS_CODE, F_PROCESS_NAME, F_MODULE_FULL_CODE, F_MODULE_FULL_NAME, F_STATUS) VALUES ('P1', '请假', 'HR', '人事', 'Deployed')");
            Deploy(1, "Deployed", "ORG.HR/u2.S", "部门审批");
        }

        /// <summary>插入流程 P1 的一个版本（定义和图形）。</summary>
        private void Deploy(int version, string status, string t1Performer, string t1Name, string t2Condition = "")
        {
            // The t1→end flow carries the reject condition and the t1→t2 flow carries t2Condition.
            // With the default empty t2Condition, a result matching the end condition goes only to
            // end and any other result goes to t2. A non-empty t2Condition leaves other results
            // with no flow, as the Advance test shows.
            string define = "<process id='P1' version='" + version + "'><startEvent id='start' name='开始'/>"
                + "<userTask id='t1' name='" + t1Name + "' performer='" + t1Performer + "'/><userTask id='t2' name='经理审批' performer='ORG.HR/u3.S'/>"
                + "<endEvent id='end' name='结束'/><sequenceFlow sourceRef='start' targetRef='t1'/>"
                + "<sequenceFlow sourceRef='t1' targetRef='t2' condition='" + t2Condition + "'/><sequenceFlow sourceRef='t1' targetRef='end' condition='不同意'/>"
                + "<sequenceFlow sourceRef='t2' targetRef='end'/></process>";
            // The diagram lists the four nodes by id and type. The route test replaces it on one
            // version to check that a route is drawn from that version.
            string diagram = "<Root><SimpleRoot><Item id='start' type='StartEvent'/><Item id='t1' type='UserTask'/><Item id='t2' type='UserTask'/><Item id='end' type='EndEvent'/></SimpleRoot></Root>";
            // Single quotes are doubled for the SQL literals, and {{ }} are string.Format escapes,
            // so the stored version name is a JSON object keyed by culture.
            Sql(string.Format("INSERT INTO T_WF_PROCESS_VERSION (F_PROCESS_CODE, F_PROCESS_NAME, F_PROCESS_VER, F_DEFINE, F_DIAGRAM, F_STATUS) VALUES ('P1', '{{\"zh-CN\":\"请假\"}}', {0}, '{1}', '{2}', '{3}')", version, define.Replace("'", "''"), diagram.Replace("'", "''"), status));
        }

        private static void As(string user)
        {
            // Switches the user that later calls act for. Until a test calls it, the assertions
            // expect the starter and creator to be ORG.HR/u1.S.
            OrgDirectory.CurrentUserID = user;
        }

        private string Start(string data = "D1")
        {
            // Version 0 and a null control leave the version and executors to Start; R1 shows the
            // instance landing on version 1. The returned id is that of the instance row, which
            // its task rows hold in F_FLOW_ID.
            return processes.Start("P1", 0, data, null);
        }

        /// <summary>实例中某活动最新一行的ID。</summary>
        private string Row(string flow, string unit)
        {
            // An activity can get several rows in one instance after Back or Trans, so the newest
            // one, by highest id, is returned.
            return Sql("SELECT F_ID FROM T_WF_TASK WHERE F_FLOW_ID = " + flow + " AND F_UNIT_CODE = '" + unit + "' ORDER BY F_ID DESC LIMIT 1").ToString();
        }

        private object Column(string id, string column)
        {
            // The column argument may be an expression joined with ||, so one assertion can check
            // several fields. A NULL value comes back as DBNull.Value, which K5 and K6 compare
            // against.
            return Sql("SELECT " + column + " FROM T_WF_TASK WHERE F_ID = " + id);
        }

        private static TaskControl To(string activity, params string[] executors)
        {
            // Builds a control naming one activity and its executors. With none given the executor
            // list is empty, which Back refuses in K3 with NO_EXECUTOR.
            return new TaskControl() { Activities = new List<TaskActivity>() { new TaskActivity() { ID = activity, Executors = executors.ToList() } } };
        }

        [Fact]
        public void R1_StartQuery_proposes_and_Start_StartEx_StartAndAdvance_ServiceUtils_create_the_rows()
        {
            // StartQuery proposes the first user activity, t1, with u2 as its executor; the
            // proposal is handed unchanged to Start.
            TaskControl proposal = processes.StartQuery("P1", 0, "D1");
            Assert.Equal("t1", proposal.Activities.Single().ID);
            Assert.Equal(new[] { "ORG.HR/u2.S" }, proposal.Activities[0].Executors);
            string flow = processes.Start("P1", 0, "D1", proposal);
            // The instance row holds type Process, kind Flow, status Running and version 1, chosen
            // from the 0 passed. It also holds module HR in F_KEY1, the data id in F_DATA1, the
            // process name, and its own id as F_FLOW_ID.
            Assert.Equal("Process|Flow|Running|P1|1|HR|D1|请假|" + flow, Sql("SELECT F_TYPE||'|'||F_KIND||'|'||F_STATUS||'|'||F_PROCESS_CODE||'|'||F_PROCESS_VERSION||'|'||F_KEY1||'|'||F_DATA1||'|'||F_NAME||'|'||F_FLOW_ID FROM T_WF_TASK WHERE F_ID = " + flow));
            // The start node is finished at once, with the starter as terminator.
            Assert.Equal("Finished|ORG.HR/u1.S", Sql("SELECT F_STATUS||'|'||F_TERMINATOR_FID FROM T_WF_TASK WHERE F_UNIT_CODE = 'start'"));
            string t1 = Row(flow, "t1");
            // t1's row holds the executor's full id, short id and the name AddPerson gave u2, with
            // the starter as creator and the module code.
            Assert.Equal("Task|Task|Task|Running|ORG.HR/u2.S|u2.S|李四|ORG.HR/u1.S|HR", Column(t1, "F_TYPE||'|'||F_KIND||'|'||F_MESSAGE_KIND||'|'||F_STATUS||'|'||F_EXECUTOR_FID||'|'||F_EXECUTOR_ID||'|'||F_EXECUTOR_NAME||'|'||F_CREATOR_FID||'|'||F_MODULE_FCODE"));
            // One content row shares the task's id.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM T_WF_TASK_CONTENT WHERE F_ID = " + t1));

            // StartEx takes an explicit version, name and data, and returns the instance with t1
            // as a user-task child.
            Task started = processRuntime.StartEx("P1", 1, "请假2", "D2", null);
            Assert.True(started.Children.Single().UserTask);
            // StartAndAdvance also moves past t1 with an empty result, so its child is t2;
            // ServiceUtils.StartProcessAndAdvance does the same for D4.
            Assert.Equal("t2", Column(processRuntime.StartAndAdvance("P1", 0, "", "D3").Children.Single().ID, "F_UNIT_CODE"));
            VALRELIO.Workflow.Processes.Services.ServiceUtils.StartProcessAndAdvance("P1", 0, "", "D4");
            // The four rows are the running t1 of D1 and of D2, plus the t2 rows of D3 and D4; the
            // t1 rows of D3 and D4 are no longer running.
            Assert.Equal(4L, Sql("SELECT COUNT(*) FROM T_WF_TASK WHERE F_UNIT_CODE = 't2' OR (F_UNIT_CODE = 't1' AND F_STATUS = 'Running')"));
        }

        [Fact]
        public void R2_AbortQuery_Abort_RealAbort_and_the_ByData_forms_abort_the_instance()
        {
            string flow = Start();
            // AbortQuery proposes telling u2, who holds the running t1.
            TaskControl query = processes.AbortQuery(flow, "撤回", "中止");
            Assert.Equal(new[] { "ORG.HR/u2.S" }, query.Activities.Single().Executors);
            // Abort stores the given result on the instance and aborts its running t1 as well.
            processes.Abort(flow, query);
            Assert.Equal("Aborted|中止", Column(flow, "F_STATUS||'|'||F_RESULT"));
            Assert.Equal("Aborted", Column(Row(flow, "t1"), "F_STATUS"));
            // No instance has data D2 yet, and this call must not throw.
            processRuntime.AbortByData2("HR", "D2", null);
            string second = Start("D2");
            processRuntime.AbortByData("P1", 0, "D2", null);
            Assert.Equal("Aborted", Column(second, "F_STATUS"));
            processes.RealAbort(Start("D3"), "", "", null);
            VALRELIO.Workflow.Processes.Services.ServiceUtils.AbortProcess(Start("D4"), "", "");
            // Four instances are aborted, D1 to D4, each through a different entry point.
            Assert.Equal(4L, Sql("SELECT COUNT(*) FROM T_WF_TASK WHERE F_KIND = 'Flow' AND F_STATUS = 'Aborted'"));
        }

        [Fact]
        public void R3_Pause_and_Play_suspend_and_resume_the_instance_and_its_tasks()
        {
            string flow = Start();
            // PauseQuery and PlayQuery each propose a single activity.
            Assert.Single(processRuntime.PauseQuery(flow, "", "").Activities);
            // Pausing by module and data id pauses both the instance and its t1.
            processRuntime.PauseByData2("HR", "D1", null);
            Assert.Equal("Paused", Column(flow, "F_STATUS"));
            Assert.Equal("Paused", Column(Row(flow, "t1"), "F_STATUS"));
            Assert.Single(processRuntime.PlayQuery(flow, "", "").Activities);
            processRuntime.PlayByData("P1", 0, "D1", null);
            Assert.Equal("Running", Column(Row(flow, "t1"), "F_STATUS"));
            // RealPause followed by RealPlay leaves the instance Running.
            processRuntime.RealPause(flow, "", "", null);
            processes.RealPlay(flow, "", "", null);
            Assert.Equal("Running", Column(flow, "F_STATUS"));
        }

        [Fact]
        public void R4_Refresh_rereads_the_definition_and_Delete_removes_the_instance()
        {
            string flow = Start();
            // Version 2 renames t1. Pointing the instance row at version 2 and refreshing rewrites
            // the t1 row's version and unit name from the new definition.
            Deploy(2, "Developing", "ORG.HR/u2.S", "科室审批");
            Sql("UPDATE T_WF_TASK SET F_PROCESS_VERSION = 2 WHERE F_ID = " + flow);
            processRuntime.RefreshByData2("HR", "D1", null);
            Assert.Equal("2|科室审批", Column(Row(flow, "t1"), "F_PROCESS_VERSION||'|'||F_UNIT_NAME"));
            // Deleting by data removes every task and content row; whole tables are counted
            // because only this instance exists.
            processRuntime.DeleteByData("P1", 0, "D1", null);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TASK"));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TASK_CONTENT"));
        }

        [Fact]
        public void K1_Start_with_a_control_starts_the_process_it_names()
        {
            // The control names the process, instance name and data; no version is given.
            Task flow = tasks.Start(new TaskControl() { ProcessCode = "P1", Name = "张三请假", Data = "D9" });
            Assert.Equal("张三请假|D9", Column(flow.FlowID, "F_NAME||'|'||F_DATA1"));
            Assert.Equal("t1", Column(flow.Children.Single().ID, "F_UNIT_CODE"));
        }

        [Fact]
        public void K2_Advance_and_its_ByData_and_Smart_forms_move_the_flow_to_the_end()
        {
            string flow = Start();
            As("u2");
            // As u2, advancing to an activity id that is not in the definition is refused with
            // INVALID_DEFINE, and neither the instance nor t1 changes.
            JObject refused = Direct("VALRELIO.Workflow.Tasks.Runtime", "Advance", Row(flow, "t1"), "", "同意", To("nope", "ORG.HR/u3.S"));
            Assert.Contains("INVALID_DEFINE", (string)refused["message"]);
            Assert.Equal("Running|Running", Column(flow, "F_STATUS") + "|" + Column(Row(flow, "t1"), "F_STATUS"));
            // For the result given, the proposal is t2 with u3 as executor.
            TaskControl query = tasks.AdvanceQuery(Row(flow, "t1"), "", "同意");
            Assert.Equal(new[] { "ORG.HR/u3.S" }, query.Activities.Single().Executors);
            // Advance stores status, result, remark and terminator on t1, and the t2 row it
            // creates names u2 as creator.
            Task advanced = tasks.Advance(Row(flow, "t1"), "可以", "同意", query);
            Assert.Equal("Finished|同意|可以|u2.S", Column(advanced.ID, "F_STATUS||'|'||F_RESULT||'|'||F_REMARK||'|'||F_TERMINATOR_ID"));
            Assert.Equal("Running|ORG.HR/u2.S", Column(advanced.Children.Single().ID, "F_STATUS||'|'||F_CREATOR_FID"));
            // A running Message-kind row, with no unit code or executor given, joins the instance.
            // With t1 finished, AdvanceByData2 for u2 finds nothing to advance and answers null.
            Sql("INSERT INTO T_WF_TASK (F_FLOW_ID, F_TYPE, F_KIND, F_MESSAGE_KIND, F_STATUS) VALUES (" + flow + ", 'Task', 'Task', 'Message', 'Running')");
            Assert.Null(taskRuntime.AdvanceByData2("u2", "HR", "D1", null));
            As("u3");
            // u3 advancing t2 by data reaches end, and the instance finishes even though the
            // inserted Message row is still Running.
            taskRuntime.AdvanceByData2("u3", "HR", "D1", null);
            Assert.Equal("Finished", Column(flow, "F_STATUS"));

            string second = Start("D2");
            As("u2");
            // AdvanceByData3 acts for the current user u2. The result matching the end flow's
            // condition finishes the instance straight from t1, with result and remark kept on t1.
            tasks.AdvanceByData3("HR", "D2", "不行", "不同意", null);
            Assert.Equal("Finished|不同意|不行", Column(second, "F_STATUS") + "|" + Column(Row(second, "t1"), "F_RESULT||'|'||F_REMARK"));
            string third = Start("D3");
            // AdvanceByData names u2, with a control that sends t1 to t2 for u3.
            taskRuntime.AdvanceByData("P1", 0, "u2", "D3", To("t2", "ORG.HR/u3.S"));
            // From t2 the smart query proposes only end, and SmartAdvance with a null control
            // takes it.
            Assert.Equal("end", tasks.SmartAdvanceQuery(Row(third, "t2"), "", "").Activities.Single().ID);
            tasks.SmartAdvance(Row(third, "t2"), "", "", null);
            VALRELIO.Workflow.Tasks.Services.ServiceUtils.Advance(Row(Start("D4"), "t1"), "", "不同意");
            // The three are D2, D3 and D4; D1 is finished too but is excluded by the filter.
            Assert.Equal(3L, Sql("SELECT COUNT(*) FROM T_WF_TASK WHERE F_KIND = 'Flow' AND F_STATUS = 'Finished' AND F_DATA1 <> 'D1'"));
        }

        [Fact]
        public void K3_Back_returns_the_task_to_the_activity_and_person_it_came_from()
        {
            string flow = Start();
            tasks.Advance(Row(flow, "t1"), "", "同意", null);
            As("u3");
            string t2 = Row(flow, "t2");
            // Back to t1 with a control naming no executor fails with NO_EXECUTOR, and t2 stays
            // Running.
            Assert.Contains("NO_EXECUTOR", (string)Direct("VALRELIO.Workflow.Tasks.Runtime", "Back", t2, "", "", To("t1"))["message"]);
            Assert.Equal("Running", Column(t2, "F_STATUS"));
            // With no control, BackQuery proposes t1 and the person who handled it.
            Assert.Equal("t1|ORG.HR/u2.S", tasks.BackQuery(t2, "", "").Activities.Select(a => a.ID + "|" + a.Executors.Single()).Single());
            Task backed = tasks.Back(t2, "重填", "退回", null);
            Assert.Equal("Backed", Column(t2, "F_STATUS"));
            // t2 is Backed, and a new running t1 row for u2 appears whose parent is t2.
            Assert.Equal("t1|ORG.HR/u2.S|Running|" + t2, Column(backed.Children.Single().ID, "F_UNIT_CODE||'|'||F_EXECUTOR_FID||'|'||F_STATUS||'|'||F_PARENT_ID"));
            // Backing again from t1 by data returns to start, assigned to the starter.
            taskRuntime.BackByData2("u2", "HR", "D1", null);
            Assert.Equal("start|ORG.HR/u1.S", Column(Row(flow, "start"), "F_UNIT_CODE||'|'||F_EXECUTOR_FID"));
        }

        [Fact]
        public void K4_Trans_hands_the_task_to_the_executors_of_the_control_at_the_same_activity()
        {
            string t1 = Row(Start(), "t1");
            // TransQuery proposes the same activity with no executors, leaving the choice to the
            // caller's control.
            Assert.Empty(tasks.TransQuery(t1).Activities.Single().Executors);
            Task trans = tasks.Trans(t1, "", "", To("t1", "ORG.HR/u3.S"));
            Assert.Equal("Transed", Column(t1, "F_STATUS"));
            Assert.Equal("t1|ORG.HR/u3.S|Running", Column(trans.Children.Single().ID, "F_UNIT_CODE||'|'||F_EXECUTOR_FID||'|'||F_STATUS"));
            // TransByData for u3 hands the task back to u2 and marks u3's row Transed as well.
            Task byData = taskRuntime.TransByData("P1", 0, "u3", "D1", To("t1", "ORG.HR/u2.S"));
            Assert.Equal("Transed|ORG.HR/u2.S", Column(trans.Children.Single().ID, "F_STATUS") + "|" + Column(byData.Children.Single().ID, "F_EXECUTOR_FID"));
        }

        [Fact]
        public void K5_Open_marks_the_task_opened()
        {
            string t1 = Row(Start(), "t1");
            tasks.Open(t1);
            // The check only needs the column to be non-NULL after Open.
            Assert.NotEqual(DBNull.Value, Column(t1, "F_OPEN_TIME"));
        }

        [Fact]
        public void K6_Recover_takes_back_an_unopened_task_and_the_senders_task_runs_again()
        {
            string flow = Start();
            As("u2");
            string t1 = Row(flow, "t1");
            tasks.Advance(t1, "", "同意", null);
            // t2 has not been opened, so Recover succeeds and answers with the sender's task, t1.
            Task recovered = tasks.Recover(Row(flow, "t2"));
            Assert.Equal(t1, recovered.ID);
            Assert.Equal("Recovered", Column(Row(flow, "t2"), "F_STATUS"));
            Assert.Equal("Running", Column(t1, "F_STATUS"));
            // t1 is Running again, with its end time cleared back to NULL.
            Assert.Equal(DBNull.Value, Column(t1, "F_END_TIME"));
        }

        [Fact]
        public void K7_Finish_ends_the_instance()
        {
            string flow = Start();
            // Finishing t1 directly finishes the instance as well.
            tasks.Finish(Row(flow, "t1"));
            Assert.Equal("Finished|Finished", Column(flow, "F_STATUS") + "|" + Column(Row(flow, "t1"), "F_STATUS"));
        }

        [Fact]
        public void K8_Abort_and_RealAbort_of_a_task_abort_its_instance()
        {
            string flow = Start();
            As("u2");
            Assert.Single(tasks.AbortQuery(Row(flow, "t1"), "", "").Activities);
            // Abort from u2's task records u2 as terminator and the remark on t1, and aborts the
            // instance.
            tasks.Abort(Row(flow, "t1"), "不办了", "中止", null);
            Assert.Equal("Aborted|Aborted|u2.S|不办了", Column(flow, "F_STATUS") + "|" + Column(Row(flow, "t1"), "F_STATUS||'|'||F_TERMINATOR_ID||'|'||F_REMARK"));
            string second = Start("D2");
            tasks.RealAbort(Row(second, "t1"), "", "", null);
            Assert.Equal("Aborted", Column(second, "F_STATUS"));
        }

        [Fact]
        public void K9_Change_reassigns_the_task()
        {
            string t1 = Row(Start(), "t1");
            Assert.Equal("t1", tasks.ChangeQuery(t1, "", "").Activities.Single().ID);
            // Two executors give two new children, and the original t1 is marked Transed.
            Task changed = tasks.Change(t1, "", "", To("t1", "ORG.HR/u3.S", "ORG.HR/u1.S"));
            Assert.Equal("Transed", Column(t1, "F_STATUS"));
            Assert.Equal(2, changed.Children.Count);
        }

        [Fact]
        public void K10_Hurry_records_an_urging_for_the_task()
        {
            string t1 = Row(Start(), "t1");
            Assert.Equal("ORG.HR/u2.S", tasks.HurryQuery(t1, "", "").Activities.Single().Executors.Single());
            // Hurry writes one T_WF_URGER row holding the task id, the message, and the urging
            // user's full id and name.
            tasks.Hurry(t1, "请尽快", "", null);
            Assert.Equal(t1 + "|请尽快|ORG.HR/u1.S|张三", Sql("SELECT F_TASK_ID||'|'||F_CONTENT||'|'||F_URGER_FULL_ID||'|'||F_URGER_NAME FROM T_WF_URGER"));
        }

        [Fact]
        public void K11_Import_sets_the_importance()
        {
            string t1 = Row(Start(), "t1");
            // Import answers true and stores 2 in F_IMPORTANT; an unknown task id answers false.
            Assert.True(tasks.Import(t1, 2));
            Assert.Equal(2L, Column(t1, "F_IMPORTANT"));
            Assert.False(tasks.Import("999", 2));
        }

        [Fact]
        public void K12_Delete_removes_the_flow_by_task_or_flow_id()
        {
            string flow = Start();
            // Delete answers an empty string on success, given either a task id or a flow id. An
            // unknown flow id or a non-numeric id gives a non-empty message instead of an
            // exception.
            Assert.Equal("", tasks.Delete(Row(flow, "t1"), null));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TASK"));
            Assert.Equal("", tasks.Delete(null, Start("D2")));
            Assert.NotEqual("", tasks.Delete(null, "999"));
            Assert.NotEqual("", tasks.Delete("", "abc"));
        }

        [Fact]
        public void K13_Timeout_marks_a_running_task_and_leaves_others()
        {
            string flow = Start();
            // Only a running task turns Waited; the start row, already finished, is left Finished.
            taskRuntime.Timeout(Row(flow, "t1"));
            Assert.Equal("Waited", Column(Row(flow, "t1"), "F_STATUS"));
            taskRuntime.Timeout(Row(flow, "start"));
            Assert.Equal("Finished", Column(Row(flow, "start"), "F_STATUS"));
        }

        [Fact]
        public void I1_GetAllTaskStatus_lists_the_statuses_with_aliases()
        {
            var statuses = instances.GetAllTaskStatus(new RuntimeObject.GetAllTaskStatusArgs());
            // There are eleven task statuses, each with an alias; only the alias for Running is
            // checked.
            Assert.Equal(11, statuses.Length);
            Assert.Equal("执行", statuses.Single(s => s.Value == "Running").Alias);
        }

        [Fact]
        public void I2_QueryInstance_pages_the_instances_of_a_process()
        {
            Start();
            tasks.Finish(Row(Start("D2"), "t1"));
            // Of the two instances of version 1, only one is still Running, and its name holds the
            // keyword, so the total is 1.
            var page = instances.QueryInstance(new RuntimeObject.QueryInstanceArgs
            {
                processCode = "P1", processVer = 1, searchStatus = "Running",
                PagerSearch = new MetadataObject.PagerSearchArgs { pageSize = 10, orderKey = "ID", searchKeyWord = "请" }
            });
            Assert.Equal(1, page.TotalCount);
        }

        [Fact]
        public void I3_EndInstanceByProcess_ends_the_running_instances_of_the_versions_given()
        {
            string first = Start();
            Deploy(2, "Deployed", "ORG.HR/u2.S", "部门审批");
            string second = Start("D2");
            // Ending by the version list 1,2 aborts both instances. Ending by an instance id in
            // sInstances aborts the third, leaving no running instance.
            instances.EndInstanceByProcess(new RuntimeObject.EndInstanceByProcessArgs { processCode = "P1", sProcessVers = "1,2" });
            Assert.Equal("Aborted|Aborted", Column(first, "F_STATUS") + "|" + Column(second, "F_STATUS"));
            instances.EndInstanceByProcess(new RuntimeObject.EndInstanceByProcessArgs { sInstances = Start("D3") });
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TASK WHERE F_KIND = 'Flow' AND F_STATUS = 'Running'"));
        }

        [Fact]
        public void I4_SetInstanceNewVersionByProcess_moves_the_instances_to_the_new_version()
        {
            string first = Start();
            string second = Start("D2");
            Deploy(2, "Developing", "ORG.HR/u3.S", "科室审批");
            // Moving by instance id moves only that instance. Moving by the version list
            // afterwards moves the rest, task rows included, so no row keeps version 1.
            instances.SetInstanceNewVersionByProcess(new RuntimeObject.SetInstanceNewVersionByProcessArgs { sInstances = first, newProcessCode = "P1", newProcessVersion = 2 });
            Assert.Equal("2|1", Column(first, "F_PROCESS_VERSION") + "|" + Column(second, "F_PROCESS_VERSION"));
            instances.SetInstanceNewVersionByProcess(new RuntimeObject.SetInstanceNewVersionByProcessArgs { processCode = "P1", sProcessVers = "1", newProcessCode = "P1", newProcessVersion = 2 });
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TASK WHERE F_PROCESS_VERSION = 1"));
        }

        /// <summary>流程行中的流程版本。</summary>
        private object Version(string flow)
        {
            return Column(flow, "F_PROCESS_VERSION");
        }

        /// <summary>
        /// Across the tests, item Type 0 ends the matched instances and Type 1 moves them to the
        /// new version. With SelType 3 Vers selects by version list; with SelType 4 Instances
        /// selects by instance ids.
        /// </summary>
        private static ProcessObject.DeployOption.DeployItem Item(int type, string vers = null, string instances = null)
        {
            return new ProcessObject.DeployOption.DeployItem { Type = type, Vers = vers, Instances = instances };
        }

        /// <summary>
        /// As the P4 tests show, SelType 0 moves and SelType 1 ends every running instance,
        /// whatever the Type of the single item.
        /// </summary>
        private bool DeployWith(int selType, params ProcessObject.DeployOption.DeployItem[] items)
        {
            return definitions.Deploy(new ProcessObject.DeployOption { ProcessCode = "P1", SelType = selType, DeployItemList = items.ToList() });
        }

        private bool DisableWith(int selType, string vers = null, string instances = null)
        {
            // The single item always has Type 0. SelType picks which running instances end: 4 by
            // instance id, 3 by version list, 1 all.
            var item = new ProcessObject.DisableOption.DisableItem { Type = 0, Vers = vers, Instances = instances };
            return definitions.Disable(new ProcessObject.DisableOption { ProcessCode = "P1", SelType = selType, DisableItemList = new List<ProcessObject.DisableOption.DisableItem> { item } });
        }

        private string Running()
        {
            // Returns the data ids of the running instances joined by commas. With none,
            // group_concat gives NULL and Convert.ToString turns the DBNull into an empty string.
            return Convert.ToString(Sql("SELECT group_concat(F_DATA1) FROM T_WF_TASK WHERE F_KIND = 'Flow' AND F_STATUS = 'Running'"));
        }

        [Fact]
        public void V5_GetProcessPathWayById_shows_the_route_of_an_instance_by_task_and_by_data()
        {
            string flow = Start();
            As("u2");
            tasks.Advance(Row(flow, "t1"), "可以", "同意", null);
            // Gives every version the same two-byte picture, so it can be fetched by the version
            // id the route reports.
            Sql("UPDATE T_WF_PROCESS_VERSION SET F_PNG = X'0102'");
            var byTask = versions.GetProcessPathWayById(new ProcessVersionObject.GetProcessPathWayByIdArgs { taskID = long.Parse(Row(flow, "t2")) }).Single();
            // After the first node is skipped, each node reads unit, status, handler name and
            // result; TrimEnd drops the trailing bar when there is no result. The handled start
            // and t1 expect status 2, and the open t2 expects status 1.
            Assert.Equal(new[] { "start|2|张三", "t1|2|李四|同意", "t2|1|王五" }, byTask.ListNode.Skip(1).Select(n => (n.UnitCode + "|" + n.Status + "|" + n.Tip.DealUsr + "|" + n.Tip.DealResult).TrimEnd('|')));
            Assert.Equal(new byte[] { 1, 2 }, versions.GetProcessPathWayPngById(new ProcessVersionObject.GetProcessPathWayPngByIdArgs { processVersionID = byTask.ProcessVersion }).Content);
            // The same route is found by entity code and data id; an unknown data id throws
            // 000003.
            var byData = versions.GetProcessPathWayById(new ProcessVersionObject.GetProcessPathWayByIdArgs { entityCode = "HR", dataID = "D1" }).Single();
            Assert.Equal(byTask.ListNode.Select(n => n.UnitCode), byData.ListNode.Select(n => n.UnitCode));
            Assert.Contains("000003", Assert.ThrowsAny<Exception>(() => versions.GetProcessPathWayById(new ProcessVersionObject.GetProcessPathWayByIdArgs { entityCode = "HR", dataID = "D9" })).Message);
        }

        [Fact]
        public void P4_Deploy_SelType_0_moves_and_1_ends_the_running_instances_then_deploys_the_new_version()
        {
            string first = Start();
            Deploy(2, "Developing", "ORG.HR/u3.S", "科室审批");
            // One instance is running, so CheckAndDeploy only reports it and leaves the choice to
            // Deploy.
            Assert.Equal(1, definitions.CheckAndDeploy(new ProcessObject.CheckAndDeployArgs { processCode = "P1" }).ProcessInstanceCount);
            // SelType 0 moves the running instance and its t1 row to version 2, keeps it Running,
            // and deploys both the process and version 2.
            Assert.True(DeployWith(0, Item(0)));
            Assert.Equal("2|Running|2", Version(first) + "|" + Column(first, "F_STATUS") + "|" + Column(Row(first, "t1"), "F_PROCESS_VERSION"));
            Assert.Equal("Deployed|Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS") + "|" + Sql("SELECT F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_VER = 2"));
            Deploy(3, "Developing", "ORG.HR/u2.S", "部门审批");
            string second = Start("D2");
            // Version 1 is put back to Developing so that two developing versions exist; the
            // deploy still takes version 3 and moves both instances there.
            Sql("UPDATE T_WF_PROCESS_VERSION SET F_STATUS = 'Developing' WHERE F_PROCESS_VER = 1");
            Assert.True(DeployWith(0, Item(0)));
            Assert.Equal("3|3|Deployed", Version(first) + "|" + Version(second) + "|" + Sql("SELECT F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_VER = 3"));
            Deploy(4, "Developing", "ORG.HR/u2.S", "部门审批");
            // SelType 1 aborts both instances, which keep version 3, and deploys version 4.
            Assert.True(DeployWith(1, Item(0)));
            Assert.Equal("Aborted|Aborted|3", Column(first, "F_STATUS") + "|" + Column(second, "F_STATUS") + "|" + Version(second));
            Assert.Equal("Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_VER = 4"));
            // With no version added since, a further Deploy answers false rather than throwing.
            Assert.False(DeployWith(0, Item(0)));
        }

        [Fact]
        public void P4_Deploy_SelType_3_and_4_end_or_move_the_instances_of_the_versions_or_ids_given()
        {
            string first = Start();
            Deploy(2, "Deployed", "ORG.HR/u2.S", "部门审批");
            string second = Start("D2");
            Deploy(3, "Developing", "ORG.HR/u2.S", "部门审批");
            // Version 1's instance is ended by the Type 0 item, and version 2's is moved to
            // version 3 by the Type 1 item.
            Assert.True(DeployWith(3, Item(0, vers: "1"), Item(1, vers: "2")));
            Assert.Equal("Aborted|3", Column(first, "F_STATUS") + "|" + Version(second));
            string third = Start("D3");
            Deploy(4, "Developing", "ORG.HR/u2.S", "部门审批");
            // Selecting by instance id, the second instance is aborted and the third is moved to
            // version 4, leaving D3 as the only running instance.
            Assert.True(DeployWith(4, Item(0, instances: second), Item(1, instances: third)));
            Assert.Equal("Aborted|4|D3", Column(second, "F_STATUS") + "|" + Version(third) + "|" + Running());
            Assert.Equal("Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_VER = 4"));
            Deploy(5, "Developing", "ORG.HR/u2.S", "部门审批");
            // An item naming the already aborted second instance is refused with INSTANCE_STATUS.
            // The third instance, listed in the same item, is still running afterwards.
            JObject refused = Direct("VALRELIO.Workflow.Processes.Process", "Deploy", new ProcessObject.DeployOption { ProcessCode = "P1", SelType = 4, DeployItemList = new List<ProcessObject.DeployOption.DeployItem> { Item(0, instances: third + "," + second) } });
            Assert.Contains("INSTANCE_STATUS", (string)refused["message"]);
            Assert.Equal("D3", Running());
        }

        [Fact]
        public void P5_Disable_with_running_instances_ends_those_of_SelType_4_3_and_1_and_disables_the_process()
        {
            string first = Start();
            Start("D2");
            Deploy(2, "Deployed", "ORG.HR/u2.S", "部门审批");
            Start("D3");
            // Three running instances are counted, and the process stays Deployed until Disable is
            // called with options.
            Assert.Equal(3, definitions.CheckAndDisable(new ProcessObject.CheckAndDisableArgs { processCode = "P1" }).ProcessInstanceCount);
            Assert.Equal("Deployed", Sql("SELECT F_STATUS FROM T_WF_PROCESS"));
            // Ending by the first instance's id also disables the process and version 2, leaving
            // D2 and D3 running.
            Assert.True(DisableWith(4, instances: first));
            Assert.Equal("D2,D3|Disabled|Disabled", Running() + "|" + Sql("SELECT F_STATUS FROM T_WF_PROCESS") + "|" + Sql("SELECT F_STATUS FROM T_WF_PROCESS_VERSION WHERE F_PROCESS_VER = 2"));
            // D2 started before version 2 was inserted, so ending version 1's instances leaves
            // only D3.
            Assert.True(DisableWith(3, vers: "1"));
            Assert.Equal("D3", Running());
            Assert.True(DisableWith(1));
            Assert.Equal("", Running());
            // A disabled process cannot start; the error carries 000001.
            Assert.Contains("000001", Assert.ThrowsAny<Exception>(() => Start("D4")).Message);
        }

        [Fact]
        public void The_route_of_an_instance_moved_to_a_new_version_is_drawn_on_that_version()
        {
            string flow = Start();
            Deploy(2, "Developing", "ORG.HR/u2.S", "部门审批");
            // Version 2's diagram is cut down to t1 alone, so a route drawn on it cannot contain
            // start.
            Sql("UPDATE T_WF_PROCESS_VERSION SET F_DIAGRAM = '<Root><SimpleRoot><Item id=''t1'' type=''UserTask''/></SimpleRoot></Root>' WHERE F_PROCESS_VER = 2");
            DeployWith(4, Item(1, instances: flow));
            // After the instance is moved by id, the route reports version 2 and its chart has no
            // start node.
            var route = versions.GetProcessPathWayById(new ProcessVersionObject.GetProcessPathWayByIdArgs { taskID = long.Parse(Row(flow, "t1")) }).Single();
            Assert.Equal(2L, route.ProcessVersion);
            Assert.DoesNotContain("start", route.ChartXml);
        }

        [Fact]
        public void E1_the_task_side_entity_services_resolve_and_store_their_entities()
        {
            // Each task-side entity service must store an entity and return it by id.
            Assert.True(Stores(ServiceFactory.GetService<IListenerService>(), new Listener()));
            Assert.True(Stores(ServiceFactory.GetService<IProphetService>(), new Prophet()));
            Assert.True(Stores(ServiceFactory.GetService<ITaskContentService>(), new TaskContent()));
            Assert.True(Stores(ServiceFactory.GetService<ITipsService>(), new Tips()));
            Assert.True(Stores(ServiceFactory.GetService<ITokenService>(), new Token()));
            Assert.True(Stores(ServiceFactory.GetService<IUrgerService>(), new Urger()));
            Assert.True(Stores(ServiceFactory.GetService<IVariableService>(), new Variable()));
            Assert.True(Stores(ServiceFactory.GetService<ITaskService>(), new VALRELIO.Workflow.Tasks.Entities.Task()));
        }

        private static bool Stores<T>(IBaseEntityService<long, T> service, T entity) where T : SimpleEntity
        {
            // FlowID is set through the generic setter, so one helper serves every entity type.
            // The ID read back is the one InsertEntity left on the entity.
            entity.Set("FlowID", 7L);
            service.InsertEntity(entity);
            // 7L is compared with Equals, so the value must come back as a long, not just as the
            // number 7.
            return service.GetEntity((long)entity.Get("ID")).Get("FlowID").Equals(7L);
        }

        [Fact]
        public void Advance_follows_only_the_flow_whose_condition_matches_the_result()
        {
            string flow = Start();
            // The reject result picks end because of the t1→end flow's condition. A result
            // matching no condition goes to t2, whose condition is empty.
            Assert.Equal("end", tasks.AdvanceQuery(Row(flow, "t1"), "", "不同意").Activities.Single().ID);
            Assert.Equal("t2", tasks.AdvanceQuery(Row(flow, "t1"), "", "再议").Activities.Single().ID);
            tasks.Advance(Row(flow, "t1"), "", "不同意", null);
            // The reject result creates no t2 row and finishes the instance.
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TASK WHERE F_UNIT_CODE = 't2'"));
            Assert.Equal("Finished", Column(flow, "F_STATUS"));
            // Version 2 gives t2 a condition as well, so a result matching neither flow throws
            // NO_SEQUENCE_FLOW.
            Deploy(2, "Deployed", "ORG.HR/u2.S", "部门审批", "同意");
            Exception e = Assert.ThrowsAny<Exception>(() => tasks.AdvanceQuery(Row(processes.Start("P1", 2, "D2", null), "t1"), "", "再议"));
            Assert.Contains("NO_SEQUENCE_FLOW", e.Message);
        }

        [Fact]
        public void Advancing_one_performer_cancels_the_others_and_a_finished_task_cannot_advance()
        {
            Sql("DELETE FROM T_WF_PROCESS_VERSION");
            // Two performers joined by a semicolon give t1 two rows; the lower id is taken as the
            // first.
            Deploy(1, "Deployed", "ORG.HR/u2.S;ORG.HR/u3.S", "会签");
            string flow = Start();
            string first = Sql("SELECT MIN(F_ID) FROM T_WF_TASK WHERE F_UNIT_CODE = 't1'").ToString();
            tasks.Advance(first, "", "同意", null);
            // Advancing one row cancels the other, the newest t1 row. Advancing the first one
            // again fails with TASK_NOT_RUNNING.
            Assert.Equal("Canceled", Column(Row(flow, "t1"), "F_STATUS"));
            Exception e = Assert.ThrowsAny<Exception>(() => tasks.Advance(first, "", "同意", null));
            Assert.Contains("TASK_NOT_RUNNING", e.Message);
        }

        [Fact]
        public void Back_after_a_trans_returns_past_the_trans_to_the_previous_activity()
        {
            string flow = Start();
            tasks.Advance(Row(flow, "t1"), "", "同意", null);
            // Trans at t2 to u1 adds a t2 row, yet BackQuery still proposes t1 and u2 rather than
            // the transferring row.
            tasks.Trans(Row(flow, "t2"), "", "", To("t2", "ORG.HR/u1.S"));
            Assert.Equal("t1|ORG.HR/u2.S", tasks.BackQuery(Row(flow, "t2"), "", "").Activities.Select(a => a.ID + "|" + a.Executors.Single()).Single());
        }

        [Fact]
        public void Recover_is_refused_once_the_task_is_opened_and_a_paused_task_cannot_advance()
        {
            string flow = Start();
            tasks.Advance(Row(flow, "t1"), "", "同意", null);
            tasks.Open(Row(flow, "t2"));
            // Once t2 is opened, Recover fails with TASK_OPENED.
            Exception e = Assert.ThrowsAny<Exception>(() => tasks.Recover(Row(flow, "t2")));
            Assert.Contains("TASK_OPENED", e.Message);
            // Pausing the instance stops t2 from advancing, and pausing a second time fails with
            // INSTANCE_STATUS.
            processRuntime.Pause(flow, null);
            Assert.Contains("TASK_NOT_RUNNING", Assert.ThrowsAny<Exception>(() => tasks.Advance(Row(flow, "t2"), "", "", null)).Message);
            Assert.Contains("INSTANCE_STATUS", Assert.ThrowsAny<Exception>(() => processRuntime.Pause(flow, null)).Message);
        }

        [Fact]
        public void Actions_on_a_missing_task_answer_an_ExtDirect_exception()
        {
            // Sends a raw Ext Direct rpc request to DirectRouter.Handle. The unknown task id comes
            // back as a response of type exception carrying 000003, not as a thrown error.
            string answer = DirectRouter.Handle("{\"action\":\"VALRELIO.Workflow.Tasks.Runtime\",\"method\":\"Advance\",\"type\":\"rpc\",\"tid\":3,\"data\":[\"999\",\"\",\"\",null]}");
            Assert.Contains("\"type\":\"exception\"", answer);
            Assert.Contains("000003", answer);
            // An unknown process code makes StartQuery throw 000001.
            Assert.Contains("000001", Assert.ThrowsAny<Exception>(() => processes.StartQuery("NOPE", 0, "D1")).Message);
        }
    }
}

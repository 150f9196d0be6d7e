/*
 * Exercises TemplateUIController against the fresh database that WorkflowTest opens for each test,
 * where module HR exists and person u1 is signed in. The Save helper writes every template with
 * the same content "<c/>", so the content checks compare against that string. The tests cover
 * creating and updating, filtered and paged queries, the error codes 000005 and 000006, and the
 * Ext.Direct router that forwards JSON calls to the same controller.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.WebUI.Direct;
using VALRELIO.Workflow.Biz.Processes.JsonDataType;
using VALRELIO.Workflow.Processes.Controllers;
using Xunit;

namespace VALRELIO.Workflow.Tests
{
    public class TemplateTests : WorkflowTest
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own controller
        /// and its own database.
        /// </summary>
        private readonly TemplateUIController controller = new TemplateUIController();

        /// <summary>
        /// An id of 0 creates a template and returns its new id, as T1 shows. An existing id
        /// updates that template and returns the same id.
        /// </summary>
        private long Save(string name, string kind, string module = "HR", long id = 0)
        {
            return controller.Save(new TemplateObject.SaveArgs { templateID = id, name = name, kind = kind, content = "<c/>", moduleFullCode = module });
        }

        /// <summary>
        /// Always asks for the first page. T4 passes a size of 0 for its listing of every match.
        /// </summary>
        private static MetadataObject.PagerSearchArgs Page(int size, string keyword = null)
        {
            return new MetadataObject.PagerSearchArgs { pageIndex = 0, pageSize = size, searchKeyWord = keyword };
        }

        [Fact]
        public void T1_Save_creates_with_the_user_stamped_then_updates()
        {
            long id = Save("审批", "UI_Approval");
            Assert.True(id > 0);
            // The creator's full ID is the one AddPerson builds for u1 in unit ORG.HR: "ORG.HR" +
            // "/" + "u1" + ".S".
            Assert.Equal("ORG.HR/u1.S", Sql("SELECT F_CREATOR_FULL_ID FROM T_WF_TEMPLATE WHERE F_ID = " + id));
            // Updates with a null kind and checks that the returned id and the stored name follow
            // the update.
            Assert.Equal(id, Save("审批2", null, id: id));
            Assert.Equal("审批2", controller.GetTemplateById(new TemplateObject.GetTemplateByIdArgs { templateID = id }).Name);
        }

        [Fact]
        public void T1_Save_for_an_unknown_module_answers_000006()
        {
            // "NOPE" has no row in T_SYS_MODULE_TREE, so the save fails with a message carrying
            // code 000006.
            Exception e = Assert.ThrowsAny<Exception>(() => Save("x", "UI", "NOPE"));
            Assert.Contains("000006", e.Message);
        }

        [Fact]
        public void T2_Query_finds_by_module_keyword_and_kind_and_globals_with_getSystem()
        {
            Save("请假审批", "UI_Approval");
            Save("报销", "UI");
            // This row has no module, so only the getSystem query below counts it: two HR
            // templates plus this global one gives 3.
            Sql("INSERT INTO T_WF_TEMPLATE (F_NAME, F_KIND, F_LAST_MODIFY_TIME) VALUES ('全局', 'UI', '2020-01-01')");
            // Only "请假审批" has both kind UI_Approval and the keyword "请假", so the total is 1.
            var pager = controller.Query(new TemplateObject.QueryArgs { moduleFullCode = "HR", searchKind = "UI_Approval", PagerSearch = Page(10, "请假") });
            Assert.Equal(1, pager.Total);
            pager = controller.Query(new TemplateObject.QueryArgs { moduleFullCode = "HR", getSystem = true, PagerSearch = Page(10) });
            Assert.Equal(3, pager.Total);
        }

        [Fact]
        public void T3_GetTemplateById_returns_content_and_unknown_id_answers_000005()
        {
            long id = Save("审批", "UI_Approval");
            Assert.Equal("<c/>", controller.GetTemplateById(new TemplateObject.GetTemplateByIdArgs { templateID = id }).Content);
            Exception e = Assert.ThrowsAny<Exception>(() => controller.GetTemplateById(new TemplateObject.GetTemplateByIdArgs { templateID = 999 }));
            Assert.Contains("000005", e.Message);
        }

        [Fact]
        public void T4_GetTemplatePageList_splits_kinds_with_and_without_content_and_unpaged()
        {
            Save("a", "UI_Approval");
            Save("b", "UI_Vote");
            Save("c", "Process");
            // The kind string joins two kinds with '|', so "c" (Process) is left out and 2 remain.
            // bGetContent fills Content on each row.
            var withContent = controller.GetTemplatePageList(new TemplateObject.GetTemplatePageListArgs { moduleFullCode = "HR", kind = "UI_Approval|UI_Vote", bGetContent = true, PagerSearch = Page(0) });
            Assert.Equal(2, withContent.PagerResult.TotalCount);
            Assert.All(withContent.TemplateList, t => Assert.Equal("<c/>", t.Content));
            var paged = controller.GetTemplatePageList(new TemplateObject.GetTemplatePageListArgs { moduleFullCode = "HR", kind = "Process", PagerSearch = Page(1) });
            Assert.Equal(new[] { "c" }, paged.TemplateList.Select(t => t.Name));
            // bGetContent is not set here, so Content comes back null.
            Assert.Null(paged.TemplateList[0].Content);
        }

        [Fact]
        public void T5_GetTemplateGridPageList_with_child_modules()
        {
            // Adds a child module HR.Pay at level 2 under the HR module seeded by the base class.
            // With containChild set, "b" in HR.Pay is counted as well as "a".
            Sql("INSERT INTO T_SYS_MODULE_TREE (F_CODE, F_NAME, F_FULL_CODE, F_FULL_NAME, F_LEVEL) VALUES ('Pay', '薪酬', 'HR.Pay', '人事.薪酬', 2)");
            Save("a", "UI");
            Save("b", "UI", "HR.Pay");
            var args = new TemplateObject.GetTemplateGridPageListArgs { moduleFullCode = "HR", containChild = true, PagerSearch = Page(10) };
            Assert.Equal(2, controller.GetTemplateGridPageList(args).PagerResult.TotalCount);
            args.containChild = false;
            Assert.Equal("a", controller.GetTemplateGridPageList(args).TemplateList.Single().Name);
        }

        [Fact]
        public void T6_GetAllTemplateKind_lists_the_twelve_kinds_with_aliases()
        {
            var kinds = controller.GetAllTemplateKind(new TemplateObject.GetAllTemplateKindArgs());
            Assert.Equal(12, kinds.Length);
            Assert.Equal("审批界面模板", kinds.Single(k => k.Value == "UI_Approval").Alias);
        }

        [Fact]
        public void T7_Delete_removes_the_template()
        {
            long id = Save("a", "UI");
            Assert.True(controller.Delete(new TemplateObject.DeleteArgs { templateID = id }));
            // Sql returns ExecuteScalar's value, and SQLite's COUNT comes back as a long, hence
            // 0L.
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM T_WF_TEMPLATE"));
            // A template saved after the delete gets an id other than the deleted one.
            Assert.NotEqual(id, Save("b", "UI"));
        }

        [Fact]
        public void Direct_router_binds_arguments_and_turns_errors_into_exception_answers()
        {
            // The router takes a single request object. The first template in a fresh database
            // gets id 1, so the answer carries "result":1.
            string answer = DirectRouter.Handle("{\"action\":\"VALRELIO.Workflow.Processes.Template\",\"method\":\"Save\",\"type\":\"rpc\",\"tid\":7,\"data\":[{\"name\":\"a\",\"kind\":\"UI\",\"moduleFullCode\":\"HR\"}]}");
            Assert.Contains("\"result\":1", answer);
            // The request is wrapped in an array this time. No template 5 exists, so the router
            // answers with an exception-type entry carrying 000005 instead of throwing.
            answer = DirectRouter.Handle("[{\"action\":\"VALRELIO.Workflow.Processes.Template\",\"method\":\"GetTemplateById\",\"type\":\"rpc\",\"tid\":8,\"data\":[{\"templateID\":5}]}]");
            Assert.Contains("\"type\":\"exception\"", answer);
            Assert.Contains("000005", answer);
        }
    }
}

/*
 * Checks the metadata browser controller against the workflow module's metadata and a business
 * application's metadata, loaded from the BizMetadata folder next to the test binaries. Each test
 * calls one or two MetadataUIController lookups with their argument objects and pins the names,
 * aliases, types and links of the demo leave request entity, its page, events, operations, page
 * states and form. Lookups by a single name are also tried with an unknown name. Depending on the
 * method, that gives null, an empty list or an object with empty fields. Listing calls build their
 * paging arguments with the Page helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALRELIO.Workflow.Biz.Processes.JsonDataType;
using VALRELIO.Workflow.Processes.Controllers;
using Xunit;

namespace VALRELIO.Workflow.Tests
{
    /// <summary>The metadata browser over the module's metadata and a business application's (BizMetadata).</summary>
    public class MetadataTests : WorkflowTest
    {
        /// <summary>
        /// Leave is an entity and LeavePage is a page, so passing both to an entity lookup (as the
        /// second call in the GetAllEntitysList test does) shows that non-entity names are dropped.
        /// </summary>
        private const string Leave = "VALRELIO.Demo.Leave.LeaveRequest", LeavePage = "VALRELIO.Demo.Leave.LeavePage";
        /// <summary>
        /// xUnit builds a new test class instance for each test, so every test gets its own
        /// controller.
        /// </summary>
        private readonly MetadataUIController controller = new MetadataUIController();

        public MetadataTests() : base(Path.Combine(AppContext.BaseDirectory, "BizMetadata")) { }

        /// <summary>
        /// Every call built here sorts ascending; the tests pass a size of 0 where they expect an
        /// unpaged list with no PagerResult.
        /// </summary>
        private static MetadataObject.PagerSearchArgs Page(int index, int size, string keyword = null)
        {
            return new MetadataObject.PagerSearchArgs { pageIndex = index, pageSize = size, searchKeyWord = keyword, isAsc = true };
        }

        [Fact]
        public void D1_GetEntityByFullName_answers_the_entity_and_null_for_an_unknown_name()
        {
            var entity = controller.GetEntityByFullName(new MetadataObject.GetEntityByFullNameArgs { strEntityName = Leave });
            // For an entity, EntityKeyName holds its key property (ID); for a property it holds
            // the owning entity's name instead.
            Assert.Equal(new[] { Leave, "请假申请", "员工的请假申请", "Entity", "ID" }, new[] { entity.Name, entity.Alias, entity.Description, entity.Type, entity.EntityKeyName });
            // An unknown entity name gives null rather than an empty object; GetBizComponent
            // behaves differently at the end of this class.
            Assert.Null(controller.GetEntityByFullName(new MetadataObject.GetEntityByFullNameArgs { strEntityName = "VALRELIO.Demo.Nope" }));
        }

        [Fact]
        public void D1_GetAllEntitysList_lists_all_or_the_named_entities_unpaged()
        {
            var all = controller.GetAllEntitysList(new MetadataObject.GetAllEntitysListArgs { PagerSearch = Page(0, 0) });
            // Both checks together show that the list mixes the business application's entities
            // with the workflow module's own.
            Assert.Contains(all.ListSimpleEntity, e => e.Name == Leave);
            Assert.Contains(all.ListSimpleEntity, e => e.Name == "VALRELIO.Workflow.Processes.Process");
            Assert.Null(all.PagerResult);
            // Of the two names, only Leave comes back, because LeavePage names a page, not an
            // entity.
            var named = controller.GetAllEntitysList(new MetadataObject.GetAllEntitysListArgs { arrEntityName = new List<string> { Leave, LeavePage }, PagerSearch = Page(0, 0) });
            Assert.Equal(new[] { Leave }, named.ListSimpleEntity.Select(e => e.Name));
        }

        [Fact]
        public void D1_GetAllEntitysList_keyword_in_name_or_alias_and_a_page_past_the_end_gives_the_last()
        {
            var names = new List<string> { "VALRELIO.Workflow.Processes.Template", "VALRELIO.Workflow.Processes.TemplateQuery", Leave };
            // The keyword matches the names of Template and TemplateQuery but not Leave, so
            // TotalCount is 2; with a page size of 1 that makes 2 pages. Asking for index 5 is
            // clamped to the last page, index 1, which holds the second match in ascending order,
            // TemplateQuery.
            var pager = controller.GetAllEntitysList(new MetadataObject.GetAllEntitysListArgs { arrEntityName = names, PagerSearch = Page(5, 1, "Template") });
            Assert.Equal(new[] { 2, 2, 1 }, new[] { pager.PagerResult.TotalCount, pager.PagerResult.PageCount, pager.PagerResult.PageIndex });
            Assert.Equal("VALRELIO.Workflow.Processes.TemplateQuery", pager.ListSimpleEntity.Single().Name);
            // None of the names contains this keyword, so Leave is found only through its alias,
            // which begins with it.
            pager = controller.GetAllEntitysList(new MetadataObject.GetAllEntitysListArgs { arrEntityName = names, PagerSearch = Page(0, 10, "请假") });
            Assert.Equal(new[] { Leave }, pager.ListSimpleEntity.Select(e => e.Name));
        }

        [Fact]
        public void D2_properties_with_column_type_and_links_for_one_or_several_entities()
        {
            var days = controller.GetPropertyByEntityFullName(new MetadataObject.GetPropertyByEntityFullNameArgs { strEntityName = Leave, strPropertyName = "Days" }).Single();
            Assert.Equal(new[] { "F_DAYS", "Integer", "天数", "请假天数", Leave }, new[] { days.FieldName, days.Type, days.Alias, days.Description, days.EntityKeyName });
            // The unknown name in this list must be skipped quietly: each Single lookup below
            // still expects exactly one match among the other entities.
            var all = controller.GetPropertiesListByEntityFullName(new MetadataObject.GetPropertiesListByEntityFullNameArgs
                { arrFullName = new List<string> { Leave, "VALRELIO.Workflow.Processes.Process", "VALRELIO.Workflow.Processes.ProcessVersion", "VALRELIO.Demo.Nope" } });
            var process = all.Single(p => p.EntityKeyName == Leave && p.Name == "Process");
            // OppositeType comes back as a string code; the three asserts pin three relation
            // shapes: Leave's reference to Process, Process's link to ProcessVersion, and
            // ProcessVersion's ProcessID.
            Assert.Equal(new[] { "VALRELIO.Workflow.Processes.Process", "0" }, new[] { process.OppositeEntity, process.OppositeType });
            Assert.Equal("1", all.Single(p => p.EntityKeyName == "VALRELIO.Workflow.Processes.Process" && p.OppositeEntity == "VALRELIO.Workflow.Processes.ProcessVersion").OppositeType);
            Assert.Equal("2", all.Single(p => p.EntityKeyName == "VALRELIO.Workflow.Processes.ProcessVersion" && p.Name == "ProcessID").OppositeType);
            // A null entity name gives null here, whereas an unknown event name at the end of the
            // next test gives an empty list.
            Assert.Null(controller.GetPropertyByEntityFullName(new MetadataObject.GetPropertyByEntityFullNameArgs { strEntityName = null }));
        }

        [Fact]
        public void D3_events_with_their_arguments()
        {
            var submitted = controller.GetEventByEntityFullName(new MetadataObject.GetEventByEntityFullNameArgs { strEntityName = Leave, strEventName = "Submitted" }).Single();
            // Submitted must carry exactly one argument, or the Single calls throw before any
            // comparison.
            Assert.Equal(new[] { "已提交", "After", "事由", "String" }, new[] { submitted.Alias, submitted.Type, submitted.Arguments.Single().Alias, submitted.Arguments.Single().Type });
            var list = controller.GetEventsListByEntityFullName(new MetadataObject.GetEventsListByEntityFullNameArgs { arrFullName = new List<string> { Leave } });
            Assert.Equal("Submitted", list.Single().Name);
            Assert.Empty(controller.GetEventByEntityFullName(new MetadataObject.GetEventByEntityFullNameArgs { strEntityName = Leave, strEventName = "Nope" }));
        }

        [Fact]
        public void D4_operations_with_return_type_and_arguments()
        {
            var approve = controller.GetOperationByEntityFullName(new MetadataObject.GetOperationByEntityFullNameArgs { strEntityName = Leave, strOperationName = "Approve" }).Single();
            Assert.Equal(new[] { "批准", "Boolean", "Remark" }, new[] { approve.Alias, approve.Type, approve.Arguments.Single().Name });
            // The unknown entity adds nothing to the list, so Leave's only operation, Approve, is
            // the single entry.
            var list = controller.GetOperationsListByEntityFullName(new MetadataObject.GetOperationsListByEntityFullNameArgs { arrFullName = new List<string> { Leave, "VALRELIO.Demo.Nope" } });
            Assert.Equal("Approve", list.Single().Name);
        }

        [Fact]
        public void D5_pages_by_name_and_listed_and_null_for_an_unknown_name()
        {
            var page = controller.GetPageByFullName(new MetadataObject.GetPageByFullNameArgs { strPageName = LeavePage });
            Assert.Equal(new[] { "请假单页面", "Page", "/VALRELIO/Demo/Leave/LeavePage.aspx" }, new[] { page.Alias, page.Type, page.URL });
            Assert.Null(controller.GetPageByFullName(new MetadataObject.GetPageByFullNameArgs { strPageName = "VALRELIO.Demo.Nope" }));
            // With a page size of 10 and a TotalCount of 1, LeavePage is the only page in either
            // metadata set.
            var pages = controller.GetAllPageList(new MetadataObject.GetAllPageListArgs { PagerSearch = Page(0, 10) });
            Assert.Equal(LeavePage, pages.ListSimpleEntity.Single().Name);
            Assert.Equal(1, pages.PagerResult.TotalCount);
        }

        [Fact]
        public void D6_page_states_one_or_all()
        {
            var state = controller.GetPageStateByPageFullName(new MetadataObject.GetPageStateByPageFullNameArgs { strPageName = LeavePage, strPageState = "Approve" }).Single();
            Assert.Equal(new[] { "审批", LeavePage }, new[] { state.Alias, state.EntityKeyName });
            var states = controller.GetPageStateListByPageFullName(new MetadataObject.GetPageStateListByPageFullNameArgs { arrFullName = new List<string> { LeavePage } });
            // The order is asserted too: Edit comes before Approve.
            Assert.Equal(new[] { "Edit", "Approve" }, states.Select(s => s.Name));
        }

        [Fact]
        public void D7_GetBizComponent_answers_the_form_and_an_empty_component_for_an_unknown_name()
        {
            var form = controller.GetBizComponent(new MetadataObject.GetBizComponentArgs { fullCode = "VALRELIO.Demo.Leave.LeaveForm" });
            Assert.Equal(new[] { "请假单", "<process id=\"Leave\" version=\"1\" />", Leave, "VALRELIO.Demo.Leave.LeaveDay" },
                new[] { form.Name, form.ProcessXml, form.MasterEntity.Name, form.MasterEntity.DetailEntities.Single().Name });
            Assert.Equal(LeavePage, form.Pages.Single().FullCode);
            // Activitys is indexed by position: the approval task comes first and the service task
            // second, so a change in their order breaks both checks.
            var user = form.Activitys[0];
            // The user task resolves its page and page state to their aliases and keeps the unit
            // XML as a raw string.
            Assert.Equal(new[] { "ApprovalTask", "请假单页面", "审批", "<unit performer=\"ORG.HR/u1.S\" />" }, new[] { user.ActivityType, user.PageAlias, user.PageStateAlias, user.UnitXml });
            var service = form.Activitys[1];
            // The service task resolves its entity and operation to full objects, read here
            // through their aliases.
            Assert.Equal(new[] { "ServiceTask", "请假申请", "批准" }, new[] { service.ActivityType, service.PageEntity.Alias, service.OperationEntity.Alias });
            Assert.Equal("Submitted", form.EntityEvents.Single().Name);
            // An unknown form code gives an object whose fields are null instead of a null result,
            // unlike GetEntityByFullName and GetPageByFullName.
            var none = controller.GetBizComponent(new MetadataObject.GetBizComponentArgs { fullCode = "VALRELIO.Demo.Nope" });
            Assert.Null(none.Name);
            Assert.Null(none.Activitys);
        }
    }
}

/*
 * Parses a process definition's XML into activity nodes and sequence flows, then answers routing
 * and lookup questions for the engine services. Parse finds the process element and stores each
 * startEvent, userTask and endEvent as a TaskActivity keyed by id, along with its source element.
 * It keeps each sequenceFlow as a source, target and condition triple. Next chooses outgoing flows
 * by a result, Node and Contains look activities up, and FillContent reads page settings back from
 * the stored elements. Next and Copy hand out copies, so callers can change the executors without
 * touching the parsed nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VALRELIO.Workflow.Biz;
using VALRELIO.Workflow.Tasks;
using VALRELIO.Workflow.Tasks.Entities;

namespace VALRELIO.Workflow.WorkflowEngines.Service
{
    /// <summary>
    /// 流程定义（流程版本的Define）：&lt;process id="code" version="n"&gt; 下的 startEvent、userTask（performer 为以“;”分隔的人员FullID）、
    /// endEvent 和 sequenceFlow（sourceRef、targetRef、可选的 condition，与推进时的结果比较）。
    /// </summary>
    internal class ProcessDefine
    {
        public const string StartEvent = "startEvent";
        public const string UserTask = "userTask";
        public const string EndEvent = "endEvent";

        /// <summary>
        /// Activities by id. Parse assigns through the indexer, so a repeated id replaces the
        /// earlier activity without an error.
        /// </summary>
        private readonly Dictionary<string, TaskActivity> nodes = new Dictionary<string, TaskActivity>();
        /// <summary>
        /// Source element for each activity id, so FillContent can read attributes and child
        /// templates that TaskActivity does not hold.
        /// </summary>
        private readonly Dictionary<string, XElement> elements = new Dictionary<string, XElement>();
        /// <summary>
        /// Each entry is {sourceRef, targetRef, condition} in document order. An absent attribute
        /// is stored as null.
        /// </summary>
        private readonly List<string[]> flows = new List<string[]>();

        public static ProcessDefine Parse(string processCode, string xml)
        {
            // Null or empty XML gets the engine's INVALID_DEFINE error. Malformed non-empty XML
            // still fails inside XDocument.Parse with its own exception.
            if (string.IsNullOrEmpty(xml))
                throw new VALRELIOWorkflowBizException(EngineErrorCode.INVALID_DEFINE, processCode);
            XElement root = XDocument.Parse(xml).Root;
            // The process element may be the root or nested anywhere below it. Only local names
            // are compared, so XML namespaces are ignored, and only the first match is read.
            XElement process = root.Name.LocalName == "process" ? root : root.Descendants().FirstOrDefault(e => e.Name.LocalName == "process");
            if (process == null)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.INVALID_DEFINE, processCode);
            ProcessDefine define = new ProcessDefine();
            // Only direct children of process are read. Elements of any other type are skipped.
            foreach (XElement e in process.Elements())
            {
                string type = e.Name.LocalName;
                if (type == StartEvent || type == UserTask || type == EndEvent)
                {
                    // Missing id or name attributes cast to null. A null id makes the dictionary
                    // assignment below throw.
                    TaskActivity node = new TaskActivity() { ID = (string)e.Attribute("id"), Name = (string)e.Attribute("name"), Type = type };
                    // For performer "a; b;;c", empty pieces are dropped and the rest trimmed,
                    // giving a, b and c. A piece made only of spaces survives the split and
                    // becomes an empty string after Trim.
                    foreach (string performer in ((string)e.Attribute("performer") ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        node.Executors.Add(performer.Trim());
                    define.nodes[node.ID] = node;
                    define.elements[node.ID] = e;
                }
                else if (type == "sequenceFlow")
                {
                    define.flows.Add(new string[] { (string)e.Attribute("sourceRef"), (string)e.Attribute("targetRef"), (string)e.Attribute("condition") });
                }
            }
            return define;
        }

        /// <summary>
        /// 开始事件。
        /// </summary>
        public TaskActivity Start
        {
            get
            {
                // The definition is not checked for a single start event. Whichever startEvent the
                // dictionary yields first is used.
                TaskActivity start = nodes.Values.FirstOrDefault(n => n.Type == StartEvent);
                if (start == null)
                    throw new VALRELIOWorkflowBizException(EngineErrorCode.INVALID_DEFINE, "startEvent");
                return start;
            }
        }

        /// <summary>
        /// 活动；不在定义中时报错。
        /// </summary>
        public TaskActivity Node(string id)
        {
            TaskActivity node;
            // Null is checked first because TryGetValue throws on a null key.
            if (id == null || !nodes.TryGetValue(id, out node))
                throw new VALRELIOWorkflowBizException(EngineErrorCode.INVALID_DEFINE, id);
            return node;
        }

        public bool Contains(string id)
        {
            return id != null && nodes.ContainsKey(id);
        }

        /// <summary>
        /// 从活动出发、按结果走的连线到达的活动：条件等于结果的连线；没有时走无条件的连线；都没有时报错。
        /// </summary>
        public List<TaskActivity> Next(string from, string result)
        {
            // All flows whose sourceRef equals from, in document order.
            List<string[]> outgoing = flows.Where(f => f[0] == from).ToList();
            // A null result counts as "". Take flows "yes" and "no" plus one without a condition:
            // result "yes" picks only the "yes" flow, while "maybe" or "" falls through to the
            // unconditional one. Every matching flow is returned, so two flows with the same
            // condition give two parallel targets.
            List<string[]> chosen = outgoing.Where(f => !string.IsNullOrEmpty(f[2]) && f[2] == (result ?? "")).ToList();
            if (chosen.Count == 0)
                chosen = outgoing.Where(f => string.IsNullOrEmpty(f[2])).ToList();
            if (chosen.Count == 0)
                throw new VALRELIOWorkflowBizException(EngineErrorCode.NO_SEQUENCE_FLOW, from, result);
            // Targets go through Node, so a flow to an unknown id throws INVALID_DEFINE. Each
            // target is copied so callers may edit its executors.
            return chosen.Select(f => Copy(Node(f[1]))).ToList();
        }

        /// <summary>
        /// 任务内容中活动的页面：userTask 的 url、trigger 属性，urlTemplate 子元素的内部XML，annotateTemplate 子元素的文本；没有的不填。
        /// </summary>
        public void FillContent(string id, TaskContent content)
        {
            XElement e;
            // A null or unknown id leaves content as it was.
            if (id == null || !elements.TryGetValue(id, out e))
                return;
            // URL and Trigger are overwritten with null when their attributes are missing.
            // URLTemplate below is only set when its child element exists.
            content.URL = (string)e.Attribute("url");
            content.Trigger = (string)e.Attribute("trigger");
            XElement urlTemplate = e.Elements().FirstOrDefault(c => c.Name.LocalName == "urlTemplate");
            if (urlTemplate != null)
                content.URLTemplate = string.Concat(urlTemplate.Nodes().Select(n => n.ToString(SaveOptions.DisableFormatting)));
            // The explicit cast yields the element's concatenated text, or null when there is no
            // annotateTemplate, so the field is cleared in that case.
            content.URLTemplateContent = (string)e.Elements().FirstOrDefault(c => c.Name.LocalName == "annotateTemplate");
        }

        /// <summary>
        /// 活动的副本（放入任务控制器，调用方可改其执行者）。
        /// </summary>
        public static TaskActivity Copy(TaskActivity node)
        {
            // Executors gets a new list, so adding or removing executors on the copy leaves the
            // definition's node unchanged.
            return new TaskActivity() { ID = node.ID, Name = node.Name, Type = node.Type, Executors = new List<string>(node.Executors) };
        }
    }

    /// <summary>
    /// 引擎的错误码（编号$名称）。
    /// </summary>
    public static class EngineErrorCode
    {
        public const string TASK_NOT_RUNNING = "100001$TASK_NOT_RUNNING"; // 任务不在运行中
        public const string TASK_OPENED = "100002$TASK_OPENED"; // 任务已打开，不能收回
        public const string NO_SEQUENCE_FLOW = "100003$NO_SEQUENCE_FLOW"; // 没有与结果相符的连线
        public const string NO_EXECUTOR = "100004$NO_EXECUTOR"; // 活动没有执行者
        public const string CANNOT_BACK = "100005$CANNOT_BACK"; // 没有可退回的活动
        public const string INSTANCE_STATUS = "100006$INSTANCE_STATUS"; // 流程实例的状态不允许此操作
        public const string INVALID_DEFINE = "100007$INVALID_DEFINE"; // 流程定义中没有该活动或定义不可用
    }
}

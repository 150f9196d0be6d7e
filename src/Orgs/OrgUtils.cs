/*
 * Models organization nodes and finds the current user's person nodes. The user ID comes from
 * OrgDirectory.CurrentUserID. Person nodes are matched by ID or by FullID suffix, and the FID,
 * full-name and name helpers read the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Services.Organization;
using VALRELIO.Services.Organization.Entities;

namespace VALRELIO.Workflow.Orgs
{
    /// <summary>
    /// 组织节点（单位或人员）。
    /// </summary>
    public class OrgObject
    {
        public string ID { get; set; }

        public string Name { get; set; }

        public string FullID { get; set; }

        public string FullName { get; set; }

        public string Kind { get; set; }

        /// <summary>
        /// Copies the five fields of a directory node. The org services use it as their Select
        /// projection.
        /// </summary>
        internal static OrgObject From(OrgNode node)
        {
            return new OrgObject() { ID = node.ID, Name = node.Name, FullID = node.FullID, FullName = node.FullName, Kind = node.Kind };
        }
    }

    /// <summary>
    /// 当前登录用户的组织信息：人员节点的FullID以“/用户ID.S”结尾。
    /// </summary>
    public static class OrgUtils
    {
        /// <summary>
        /// 当前用户在组织目录中的人员节点（可在多个单位中任职）。
        /// </summary>
        public static List<OrgObject> GetCurrentUsers()
        {
            return GetUsers(GetUserID());
        }

        /// <summary>
        /// 用户在组织目录中的人员节点（可在多个单位中任职）。
        /// </summary>
        public static List<OrgObject> GetUsers(string userID)
        {
            if (string.IsNullOrEmpty(userID))
                return new List<OrgObject>();
            // Matches a node whose ID equals userID, or whose FullID ends in "/" plus userID plus
            // ".S". For example, user u1 matches x/u1.S.
            return OrgDirectory.Select("F_ID = @p0 OR F_FULL_ID LIKE @p1", userID, "%/" + userID + ".S").Select(OrgObject.From).ToList();
        }

        public static string GetUserID()
        {
            return OrgDirectory.CurrentUserID;
        }

        public static string GetUserFID()
        {
            // A user holding posts in several units yields several nodes, and only the first
            // returned is used. The result is null when there is no current user or no matching
            // node. Each helper queries the directory again.
            OrgObject user = GetCurrentUsers().FirstOrDefault();
            return user == null ? null : user.FullID;
        }

        public static string GetUserFName()
        {
            OrgObject user = GetCurrentUsers().FirstOrDefault();
            return user == null ? null : user.FullName;
        }

        public static string GetUserName()
        {
            OrgObject user = GetCurrentUsers().FirstOrDefault();
            return user == null ? null : user.Name;
        }
    }
}

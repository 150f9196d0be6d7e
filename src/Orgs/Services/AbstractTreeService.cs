/*
 * Base for the organization-tree service. It implements ITreeService explicitly, and each
 * interface method only forwards to a protected abstract method of the same name. Subclasses
 * therefore supply the behavior, and callers reach it only through the interface. It also reports
 * the tree's metadata name, which is the same name the UI controller and the concrete service
 * declare in their Business attributes.
 */
using System;

using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Workflow.Biz.Orgs.JsonDataType;

namespace VALRELIO.Workflow.Orgs.Services
{
	[Version("1.0.0.0")]
	[Generated]
	public abstract class AbstractTreeService : VALRELIOService, ITreeService
	{
		protected const string METADATA_NAME = "VALRELIO.Workflow.Orgs.Tree";

		protected override string GetMetadataName()
		{
			return METADATA_NAME;
		}
		
		#region Actions

		[Generated]
		protected abstract OrgObject[] GetTreeKinds(TreeObject.GetTreeKindsArgs Args);

		/// <summary>
		/// Explicit interface implementations don't appear on the class type itself, so callers
		/// must go through ITreeService, as the controller does.
		/// </summary>
		[Generated]
		OrgObject[] ITreeService.GetTreeKinds(TreeObject.GetTreeKindsArgs Args)
		{
			return GetTreeKinds(Args);
		}

		[Generated]
		protected abstract OrgObject[] GetChildren(TreeObject.GetChildrenArgs Args);

		[Generated]
		OrgObject[] ITreeService.GetChildren(TreeObject.GetChildrenArgs Args)
		{
			return GetChildren(Args);
		}

		[Generated]
		protected abstract OrgObject[] Find(TreeObject.FindArgs Args);

		[Generated]
		OrgObject[] ITreeService.Find(TreeObject.FindArgs Args)
		{
			return Find(Args);
		}

		[Generated]
		protected abstract OrgObject[] GetLeaderDeptList(TreeObject.GetLeaderDeptListArgs Args);

		[Generated]
		OrgObject[] ITreeService.GetLeaderDeptList(TreeObject.GetLeaderDeptListArgs Args)
		{
			return GetLeaderDeptList(Args);
		}

		#endregion Actions
	}
}

// Stand-in for the maker's platform (VALRELIO.Runtime): the attributes and enums that mark
// business types, services, transactions and UI actions. The transaction types are not told apart: the
// Ext.Direct router runs every call in one database transaction (WebUI.cs).
using System;

namespace VALRELIO.Runtime.Core.Loaders
{
    public enum MetadataRuntimeType
    {
        None, Native, Service, System, Debug, Entity, Enum, EnumType, Metadata, MetadataRuntime,
        Model, Runtime, TypeForm, UI, UIController, User, VALRELIOEnum, VALRELIO_Entity, WebUI, BackLogic, BusinessEntity
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class BusinessAttribute : Attribute
    {
        public BusinessAttribute(string name) : this(name, MetadataRuntimeType.None) { }
        public BusinessAttribute(string name, MetadataRuntimeType type) { Name = name; Type = type; }
        public string Name { get; private set; }
        public MetadataRuntimeType Type { get; set; }
        public MetadataRuntimeType MetadataRuntimeType { get { return Type; } set { Type = value; } }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class GeneratedAttribute : Attribute
    {
        public GeneratedAttribute() { }
        public GeneratedAttribute(string tool) { Tool = tool; }
        public string Tool { get; private set; }
        public string Version { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class VersionAttribute : Attribute
    {
        public VersionAttribute() { }
        public VersionAttribute(string version) { VersionString = version; }
        public string VersionString { get; set; }
    }
}

namespace VALRELIO.Runtime.Metadata.Common
{
    [Flags]
    public enum TransactionType
    {
        Supports = 1, Required = 2, Mandatory = 4, NewSupported = 8, Query = 16, Business = 32, Sync = 64, Async = 128
    }
}

namespace VALRELIO.Runtime.Biz.Service
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Interface)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType type) { Type = type; }
        public VALRELIO.Runtime.Metadata.Common.TransactionType Type { get; private set; }
    }
}

namespace VALRELIO.Runtime.WebUI.Direct
{
    [AttributeUsage(AttributeTargets.Method)]
    public class UIActionAttribute : Attribute { }
}

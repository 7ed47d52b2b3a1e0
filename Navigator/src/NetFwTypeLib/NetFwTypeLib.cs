/*
 * Declares a small COM interop surface for Windows Firewall: enums and interfaces marked
 * TypeIdentifier, so the runtime can treat them as equivalent to the type library's own types by
 * GUID or name. Two paths are reachable. INetFwPolicy2.Rules yields a collection whose Add takes
 * an INetFwRule. INetFwMgr leads through LocalPolicy and CurrentProfile to GloballyOpenPorts,
 * whose Add takes an INetFwOpenPort.
 */
namespace NetFwTypeLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009"), TypeIdentifier]
    public interface INetFwRules : IEnumerable
    {
        void _VtblGap1_1();
        /// <summary>
        /// Only Add is declared, after a gap for the Count slot that comes before it; DispId 2
        /// must match the type library's id for Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] INetFwRule rule);
    }
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_ACTION_")]
    public enum NET_FW_ACTION_
    {
        /// <summary>
        /// The numeric values must equal the type library's, since only the integer crosses the COM
        /// boundary.
        /// </summary>
        NET_FW_ACTION_BLOCK = 0,
        NET_FW_ACTION_ALLOW = 1,
        /// <summary>
        /// MAX acts as a bound; only the values below it name real actions.
        /// </summary>
        NET_FW_ACTION_MAX = 2
    }
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_
    {
        /// <summary>
        /// These are IP protocol numbers: 6 is TCP and 0x11 (17) is UDP.
        /// </summary>
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 0x11,
        /// <summary>
        /// At 0x100 (256) this lies outside the 8-bit IP protocol range, so it cannot collide with
        /// a real protocol number.
        /// </summary>
        NET_FW_IP_PROTOCOL_ANY = 0x100
    }
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_RULE_DIRECTION_")]
    public enum NET_FW_RULE_DIRECTION_
    {
        NET_FW_RULE_DIR_IN = 1,
        NET_FW_RULE_DIR_OUT = 2,
        NET_FW_RULE_DIR_MAX = 3
    }
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_SCOPE_")]
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1,
        NET_FW_SCOPE_CUSTOM = 2,
        NET_FW_SCOPE_MAX = 3
    }

    [ComImport, Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2"), TypeIdentifier]
    public interface INetFwRule
    {
        /// <summary>
        /// For these COM interfaces, declaration order decides which vtable slot each accessor
        /// calls, so reordering members changes which method runs.
        /// </summary>
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Typed as int rather than NET_FW_IP_PROTOCOL_, so callers cast, for example 6 for TCP.
        /// </summary>
        int Protocol { get; set; }
        string LocalPorts { get; set; }
        string RemotePorts { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        string InterfaceTypes { get; set; }
        string Grouping { get; set; }
        bool Enabled { get; set; }
        NET_FW_ACTION_ Action { get; set; }
    }
    [ComImport, Guid("98325047-C671-4174-8D81-DEFCD3F03186"), TypeIdentifier]
    public interface INetFwPolicy2
    {
        INetFwRules Rules { get; }
    }
    [ComImport, Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2"), TypeIdentifier]
    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }
    [ComImport, Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), TypeIdentifier]
    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }
    [ComImport, Guid("174A0DDA-E9F9-449D-993B-21AB667CA456"), TypeIdentifier]
    public interface INetFwProfile
    {
        INetFwOpenPorts GloballyOpenPorts { get; }
    }
    [ComImport, Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2"), TypeIdentifier]
    public interface INetFwOpenPorts : IEnumerable
    {
        /// <summary>
        /// Reserves one vtable slot ahead of Add; removing it would shift Add onto the preceding
        /// slot.
        /// </summary>
        void _VtblGap1_1();
        void Add([In, MarshalAs(UnmanagedType.Interface)] INetFwOpenPort port);
    }
    [ComImport, Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7"), TypeIdentifier]
    public interface INetFwOpenPort
    {
        string Name { get; set; }
        int Port { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        bool Enabled { get; set; }
    }
}

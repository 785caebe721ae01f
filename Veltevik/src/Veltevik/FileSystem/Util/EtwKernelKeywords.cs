using System;

namespace Veltevik.FileSystem.Util
{
	/// <summary>
	/// Duplicate copy of Microsoft.Diagnostics.Tracing.EtwKernelKeywords to avoid dependency on TraceEvent.
	/// </summary>
	[Flags]
	public enum EtwKernelKeywords
	{
		/// <summary>
		/// Used to clear out everything in the event including any enable impacts on other bits in the enable mask.
		/// </summary>
		None = 0,
		/// <summary>
		/// Kernel Event: Process Create/Delete.
		/// </summary>
		Process = 1,
		/// <summary>
		/// Kernel Event: Thread Create/Delete.
		/// </summary>
		Thread = 2,
		/// <summary>
		/// Kernel Event: Image load/unload.
		/// </summary>
		ImageLoad = 4,
		/// <summary>
		/// Kernel Event: Process Counters.
		/// </summary>
		ProcessCounters = 8,
		/// <summary>
		/// Kernel Event: Thread Context Switch.
		/// </summary>
		ContextSwitch = 16, // 0x00000010
		/// <summary>
		/// Kernel Event: Thread dispatcher.
		/// </summary>
		Dispatcher = 2048, // 0x00000800
		/// <summary>
		/// Kernel Event: Memory page faults.
		/// </summary>
		Memory = 4096, // 0x00001000
		/// <summary>
		/// Kernel Event: System calls.
		/// </summary>
		SystemCall = 128, // 0x00000080
		/// <summary>
		/// Kernel Event: Thread Priority/Affinity change.
		/// </summary>
		ThreadPriority = 536870912, // 0x20000000
		/// <summary>
		/// 0x00AFFBE0 covers Driver, SplitIO, AdvancedLocalProcedureCalls, Registry, NetworkTCPIP,
		/// VAMap, VirtualAlloc, the memory bits, Dispatcher, DiskFileIO, DiskIO, SystemCall,
		/// Interrupt and DeferedProcedureCalls, plus 0x80000 and 0x40000, which have no named
		/// member.
		/// </summary>
		OS = 11534432, // 0x00AFFBE0
		/// <summary>
		/// Kernel Event: Hard page faults.
		/// </summary>
		MemoryHardFaults = 8192, // 0x00002000
		/// <summary>
		/// Kernel Event: VirtualAlloc calls.
		/// </summary>
		VirtualAlloc = 16384, // 0x00004000
		/// <summary>
		/// Kernel Event: VM map file.
		/// </summary>
		VAMap = 32768, // 0x00008000
		/// <summary>
		/// Kernel Event: Network TCP/IP events.
		/// </summary>
		NetworkTCPIP = 65536, // 0x00010000
		/// <summary>
		/// Kernel Event: Registry calls.
		/// </summary>
		Registry = 131072, // 0x00020000
		/// <summary>
		/// Kernel Event: Disk IO.
		/// </summary>
		DiskIO = 256, // 0x00000100
		/// <summary>
		/// Kernel Event: Disk file IO.
		/// </summary>
		DiskFileIO = 512, // 0x00000200
		/// <summary>
		/// Kernel Event: Disk IO Initiation (more detail than just Disk IO).
		/// </summary>
		DiskIOInit = 1024, // 0x00000400
		/// <summary>
		/// Kernel Event: Deferred procedure calls.
		/// </summary>
		DeferedProcedureCalls = 32, // 0x00000020
		/// <summary>
		/// Kernel Event: Driver events.
		/// </summary>
		Driver = 8388608, // 0x00800000
		/// <summary>
		/// Kernel Event: Interrupts.
		/// </summary>
		Interrupt = 64, // 0x00000040
		/// <summary>
		/// Kernel Event: Profiling samples.
		/// </summary>
		Profile = 16777216, // 0x01000000
		/// <summary>
		/// Kernel Event: File IO.
		/// </summary>
		FileIO = 33554432, // 0x02000000
		/// <summary>
		/// Kernel Event: File IO initiation.
		/// </summary>
		FileIOInit = 67108864, // 0x04000000
		/// <summary>
		/// Kernel Event: Advanced local procedure calls.
		/// </summary>
		AdvancedLocalProcedureCalls = 1048576, // 0x00100000
		/// <summary>
		/// Kernel Event: Performance counter profiling.
		/// </summary>
		PMCProfile = -2147483648, // 0x80000000
		/// <summary>
		/// Kernel Event: Split IO.
		/// </summary>
		SplitIO = 2097152, // 0x00200000
		/// <summary>
		/// Kernel Event: IO queue.
		/// </summary>
		IOQueue = 268435456, // 0x10000000
		/// <summary>
		/// Kernel Event: Reference set.
		/// </summary>
		ReferenceSet = 1073741824, // 0x40000000
		/// <summary>
		/// Kernel Event: Object Create/Delete/Handle Create/Handle close.
		/// </summary>
		Handle = 4194304, // 0x00400000
		/// <summary>
		/// Composite masks follow, so a value can match several flags, and HasFlag on a composite
		/// needs every one of its bits set.
		/// </summary>
		Verbose = 117702431, // 0x06FF0FDF
		/// <summary>
		/// Compared with Default, this drops NetworkTCPIP (0x10000) and adds Registry (0x20000) and
		/// Interrupt (0x40).
		/// </summary>
		ThreadTime = 16854815, // 0x010201DF
		All = 129236991, // 0x07B311DF
		/// <summary>
		/// 0x0101019F is Profile, NetworkTCPIP, DiskIO, SystemCall, ContextSwitch, ProcessCounters,
		/// ImageLoad, Thread and Process.
		/// </summary>
		Default = 16852751, // 0x0101019F
		/// <summary>
		/// The top bit is set, so the int value is negative. The mask also includes
		/// DeferedProcedureCalls and the unnamed 0x08000000.
		/// </summary>
		NonContainer = -16777248, // 0xFF000020
	}
}

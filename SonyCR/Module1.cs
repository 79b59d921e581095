using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;

#pragma warning disable 109

internal partial class Module1
{
    /// <summary>
    /// OnDomainUnload swaps this from 0 to 1 with Interlocked.Exchange, so among repeated or
    /// concurrent unload notifications only the first one that finds 0 runs the exit sequence.
    /// ResetInitState puts it back to 0, which allows the sequence to run again.
    /// FixedAddressValueType keeps each of these statics at one address for the life of the
    /// application domain.
    /// </summary>
    [FixedAddressValueType]
    internal static int startupFlag;

    /// <summary>
    /// One of four progress markers, together with loadProgress, unloadProgress and
    /// shutdownProgress. Within this class they are only ever set back to NotStarted, by the
    /// matching Reset methods.
    /// </summary>
    [FixedAddressValueType]
    internal static ModuleRuntime.Progress initProgress;

    [FixedAddressValueType]
    internal static ModuleRuntime.Progress loadProgress;

    /// <summary>
    /// OnDomainUnload does nothing at all while this is zero. ResetCallbackCount sets it to zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int callbackCount;

    /// <summary>
    /// Within this class this flag is only cleared, by ClearExitRequested.
    /// </summary>
    [FixedAddressValueType]
    internal static bool exitRequested;

    [FixedAddressValueType]
    internal static ModuleRuntime.Progress unloadProgress;

    [FixedAddressValueType]
    internal static ModuleRuntime.Progress shutdownProgress;

    /// <summary>
    /// End pointer of the per-domain exit table. _initatexit_app_domain sets it equal to the begin
    /// pointer, and that equality is what marks the table as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value read by GetFiberValue; null means there is no value. SetFiberValue sets
    /// it back to null before it stores a new value through fbf.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* managedHandle;

    /// <summary>
    /// Nesting depth for IncrementLockDepth and DecrementLockDepth. It restarts at zero whenever a
    /// fresh object is installed, and a decrement that brings it to zero calls fbh.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockDepth;

    /// <summary>
    /// Capacity of the per-domain exit table in 8-byte slots; 32 matches the 256 bytes allocated
    /// for the table (256 / 8 = 32).
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Stored after passing through EncodePointer, so it has to go through DecodePointer before it
    /// is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Windows kernel32 export that reverses EncodePointer. Reading the exit-table begin pointers
    /// needs it, because both are stored in encoded form.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Windows kernel32 export. Both exit-list initializers pass the fresh table address through it
    /// before storing that address.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* EncodePointer(void* _Ptr);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern _Cvtvec* GetConversionVector(std._Locinfo* localeInfo, _Cvtvec* vector);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ushort* GetLocaleWideTable(std._Locinfo* localeInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ushort* GetLocaleWideTableAlt(std._Locinfo* localeInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong GetLocaleIdValue(std.locale.id* id);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsAlwaysNoConv(std.codecvt_base* codecvt);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe extern char WidenChar(std.hj* facet, sbyte value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong GetFacetCategory(std.locale.facet** facet, std.locale* locale);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsStreamGood(std.ios_base* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsStreamFailed(std.ios_base* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetStreamFlags(std.ios_base* stream);

    /// <summary>
    /// Takes new flag bits plus a mask, and only the bits inside the mask change. SetDecimal and
    /// SetHexadecimal both pass mask 3584.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int SetStreamFlags(std.ios_base* stream, int flags, int mask);

    /// <summary>
    /// The one-argument overload reads the width; the overload with a width argument takes a new
    /// width as a long.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long StreamWidth(std.ios_base* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long StreamWidth(std.ios_base* stream, long width);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.locale* GetStreamLocale(std.ios_base* stream, std.locale* locale);

    /// <summary>
    /// AlignedCountFor calls this with one less than the value it receives.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint FloorLog2(ulong value);

    /// <summary>
    /// IsAtomicSet reinterprets its std.ib pointer as std.jj and forwards to this method.
    /// WriteAtomicFlag is the matching setter, with its bool marshalled as one byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool ReadAtomicFlag(std.jj* flag);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void WriteAtomicFlag(std.jj* flag, [MarshalAs(UnmanagedType.U1)] bool value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyOutputStream(std.kh* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kj* ReadNumber(std.kj* stream, uint* value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kj* ReadNumber(std.kj* stream, int* value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* WriteNumber(std.kl* stream, ulong value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* WriteNumber(std.kl* stream, uint value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* WriteNumber(std.kl* stream, int value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.km* WriteChars(std.km* stream, sbyte* chars, long count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyStringStream(std.km* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyWideStream(std.kn* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyWideFileStream(std.ko* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyWideBuffer(std.kv* buffer);

    /// <summary>
    /// ReadChars and WriteCharsToBuffer move count narrow characters between the buffer and the
    /// chars array, and return a count as a long.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long ReadChars(std.ir* buffer, sbyte* chars, long count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long WriteCharsToBuffer(std.ir* buffer, sbyte* chars, long count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyFileBuffer(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kh* ConstructOutputStream(std.kh* stream, std.kv* buffer, int mode);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kn* ConstructWideStream(std.kn* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe extern char GetFillChar(std.kn* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kv* GetWideBuffer(std.kn* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetWideStreamState(std.kn* stream, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetWideFileStreamState(std.ko* stream, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetBufferBegin(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetGetArea(std.kv* buffer, char* first, char* next, char* last);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetBufferPosition(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetPutArea(std.kv* buffer, char* first, char* next, char* last);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void BumpGetPosition(std.kv* buffer, int offset);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetPutBegin(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetPutPosition(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetPutEnd(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetGetEnd(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long GetAvailableRead(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetReadBegin(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void BumpReadPosition(std.ir* buffer, int offset);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long GetAvailableWrite(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetReadPosition(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetReadEnd(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetWriteBegin(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void BumpWritePosition(std.ir* buffer, int offset);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetWritePosition(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetWriteEnd(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetBackBegin(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetBackEnd(std.ir* buffer);

    /// <summary>
    /// Both conversion directions take a source range (first, last) and a destination range
    /// (destFirst, destLast), and write back through next and destNext how far each range got. The
    /// shift state lives in the _Mbstatet, so it carries across calls.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ConvertMultibyteToWide(std.kw* codecvt, _Mbstatet* state, sbyte* first, sbyte* last, sbyte** next, sbyte* destFirst, sbyte* destLast, sbyte** destNext);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ConvertWideToMultibyte(std.kw* codecvt, _Mbstatet* state, sbyte* first, sbyte* last, sbyte** next, sbyte* destFirst, sbyte* destLast, sbyte** destNext);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* ConstructWriter(std.kl* writer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyWriter(std.kl* writer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.km* ConstructStringStream(std.km* stream, std.ir* buffer, [MarshalAs(UnmanagedType.U1)] bool isStd, int mode);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* GetWideWriter(std.kn* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.ko* ConstructWideFileStream(std.ko* stream);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetGetArea(std.kv* buffer, char* first, char* last);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kv* ConstructWideBuffer(std.kv* buffer);

    /// <summary>
    /// Takes the addresses of read and write start pointers, current pointers and int counts, so
    /// the buffer can be attached to six externally owned locations at once.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void InitializeStreamBuffer(std.ir* buffer, sbyte** readFirst, sbyte** readNext, int* readCount, sbyte** writeFirst, sbyte** writeNext, int* writeCount);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void FlushStreamBuffer(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetStreamBuffer(std.ir* buffer, sbyte* first, sbyte* next, sbyte* last);

    /// <summary>
    /// Unlike the two conversion calls, this takes only one output range, described by first, last
    /// and next, together with the shift state.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int UnshiftConversion(std.kw* codecvt, _Mbstatet* state, sbyte* first, sbyte* last, sbyte** next);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ushort PutBackWideChar(std.kv* buffer, [MarshalAs(UnmanagedType.U2)] char value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ushort ReadWideChar(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ushort PeekWideChar(std.kv* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.locale* GetBufferLocale(std.ir* buffer, std.locale* locale);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.ir* ConstructFileBuffer(std.ir* buffer);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe extern char WidenStreamChar(std.kn* stream, sbyte value);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std._Generic_error_category* GetGenericCategory();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std._System_error_category* GetSystemCategory();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* WriteWideChar(std.kl* writer, [MarshalAs(UnmanagedType.U2)] char value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern long WriteWideChars(std.kv* buffer, char* chars, long count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong GetCodecvtCategory(std.locale.facet** facet, std.locale* locale);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool PrepareInput(std.kj* stream, [MarshalAs(UnmanagedType.U1)] bool skipWhitespace);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ushort ReadNextWideChar(std.kv* buffer);

    /// <summary>
    /// Takes a wide file name and int mode and protection values, and returns the C runtime FILE
    /// record (_iobuf) that the file helpers below operate on.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern _iobuf* OpenFile(char* fileName, int mode, int protection);

    /// <summary>
    /// Standard C close: it returns 0 on success and EOF (-1) on failure, and the FILE pointer must
    /// not be used after the call.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int fclose(_iobuf* file);

    /// <summary>
    /// C runtime call that hands back the addresses of a FILE's buffer base, current pointer and
    /// remaining count, so callers can read and advance the stdio buffer directly.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int _get_stream_buffer_pointers(_iobuf* file, sbyte*** baseBuffer, sbyte*** pointer, int** count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsNativeSafe();

    /// <summary>
    /// Each call to _lock_file has to be balanced by _unlock_file on the same file, or other
    /// threads using that FILE will block.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void _lock_file(_iobuf* file);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void _unlock_file(_iobuf* file);

    /// <summary>
    /// fread and fwrite return the number of complete items transferred. At end of file or on error
    /// that number is smaller than count, so callers compare it with count and not with a byte
    /// total.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong fread(void* buffer, ulong size, ulong count, _iobuf* file);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong fwrite(void* buffer, ulong size, ulong count, _iobuf* file);

    /// <summary>
    /// fgetpos and fsetpos save and restore a position as one 64-bit value, and return 0 on
    /// success.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int fgetpos(_iobuf* file, long* position);

    /// <summary>
    /// Takes a 64-bit offset and an origin, so positions past the range of a 32-bit long can be
    /// reached.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int _fseeki64(_iobuf* file, long offset, int origin);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int fsetpos(_iobuf* file, long* position);

    /// <summary>
    /// By the C standard, setvbuf must run before any other operation on the stream.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int setvbuf(_iobuf* file, sbyte* buffer, int mode, ulong size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int fflush(_iobuf* file);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetLiveViewCode(SCRSDK.CrLiveViewProperty* property);

    /// <summary>
    /// Fills the caller's image block with the thumbnail of one content handle on the device given
    /// by deviceHandle, and returns an int status.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetContentsThumbnailImage(long deviceHandle, uint contentHandle, SCRSDK.CrImageDataBlock* imageData);

    /// <summary>
    /// Copies one content item from the device to a local folder and file name given as wide
    /// strings. size selects the transfer size.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int PullContentsFile(long deviceHandle, uint contentHandle, SCRSDK.CrPropertyStillImageTransSize size, char* path, char* fileName);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyContentsInfo(SCRSDK.CrMtpContentsInfo* info);

    /// <summary>
    /// Takes back the handle array that GetContentsHandleList produced for the same device.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ReleaseContentsHandleList(long deviceHandle, uint* handles);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetContentsDetailInfo(long deviceHandle, uint contentHandle, SCRSDK.CrMtpContentsInfo* info);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrMtpContentsInfo* ConstructContentsInfo(SCRSDK.CrMtpContentsInfo* info);

    /// <summary>
    /// Writes an array pointer through handles and its length through count. That array goes back
    /// through ReleaseContentsHandleList.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetContentsHandleList(long deviceHandle, uint folderHandle, uint** handles, uint* count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ReleaseDateFolderList(long deviceHandle, SCRSDK.CrMtpFolderInfo* folders);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrMtpFolderInfo* ConstructFolderInfo(SCRSDK.CrMtpFolderInfo* info);

    /// <summary>
    /// Fills folders and count the same way for date folders; ReleaseDateFolderList takes the array
    /// back.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetDateFolderList(long deviceHandle, SCRSDK.CrMtpFolderInfo** folders, uint* count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern byte* GetPropertyValues(SCRSDK.CrDeviceProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetPropertyValueSize(SCRSDK.CrDeviceProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool IsPropertyEnabled(SCRSDK.CrDeviceProperty* property);

    /// <summary>
    /// Writes a property array through properties and its length through count;
    /// ReleaseDeviceProperties takes that array back for the same device handle.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetDeviceProperties(long deviceHandle, SCRSDK.CrDeviceProperty** properties, int* count);

    /// <summary>
    /// Sends one key and value pair directly, unlike SetDeviceProperty, which sends a whole
    /// property record.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SetDeviceSetting(long deviceHandle, uint key, uint value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern byte* GetLiveViewValue(SCRSDK.CrLiveViewProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetLiveViewValueSize(SCRSDK.CrLiveViewProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrFrameInfoType GetLiveViewFrameInfoType(SCRSDK.CrLiveViewProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyLiveViewProperty(SCRSDK.CrLiveViewProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrLiveViewProperty* CopyLiveViewProperty(SCRSDK.CrLiveViewProperty* property, SCRSDK.CrLiveViewProperty* source);

    /// <summary>
    /// Restricts the query to codeCount codes read from codes; results come back through properties
    /// and count, as with GetLiveViewProperties.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetSelectLiveViewProperties(long deviceHandle, uint codeCount, uint* codes, SCRSDK.CrLiveViewProperty** properties, int* count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int SetSaveInfo(long deviceHandle, char* path, char* prefix, int number);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ReleaseDeviceProperties(long deviceHandle, SCRSDK.CrDeviceProperty* properties);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong GetPropertyCurrentValue(SCRSDK.CrDeviceProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetPropertyCode(SCRSDK.CrDeviceProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrDeviceProperty* CopyDeviceProperty(SCRSDK.CrDeviceProperty* property, SCRSDK.CrDeviceProperty* source);

    /// <summary>
    /// The device-property counterpart of GetSelectLiveViewProperties: it queries codeCount codes
    /// from codes.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetSelectDeviceProperties(long deviceHandle, uint codeCount, uint* codes, SCRSDK.CrDeviceProperty** properties, int* count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyImageDataBlock(SCRSDK.CrImageDataBlock* block);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern byte* GetImageData(SCRSDK.CrImageDataBlock* block);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetImageSize(SCRSDK.CrImageDataBlock* block);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetFrameNumber(SCRSDK.CrImageDataBlock* block);

    /// <summary>
    /// Fills the given block from the device's live view. GetImageData, GetImageSize and
    /// GetFrameNumber read the block back.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetLiveViewImage(long deviceHandle, SCRSDK.CrImageDataBlock* block);

    /// <summary>
    /// SetImageData and SetImageSize attach a data address and a size to a block.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetImageData(SCRSDK.CrImageDataBlock* block, byte* data);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetImageSize(SCRSDK.CrImageDataBlock* block, uint size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* AllocateArray(ulong size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrImageDataBlock* ConstructImageDataBlock(SCRSDK.CrImageDataBlock* block);

    /// <summary>
    /// Reads a size out of a CrImageInfo, which GetLiveViewImageInfo fills for a device.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern uint GetBufferSize(SCRSDK.CrImageInfo* info);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetLiveViewImageInfo(long deviceHandle, SCRSDK.CrImageInfo* info);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyImageInfo(SCRSDK.CrImageInfo* info);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrImageInfo* ConstructImageInfo(SCRSDK.CrImageInfo* info);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ReleaseLiveViewProperties(long deviceHandle, SCRSDK.CrLiveViewProperty* properties);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int GetLiveViewProperties(long deviceHandle, SCRSDK.CrLiveViewProperty** properties, int* count);

    /// <summary>
    /// Sends one property record. SetPropertyCode, SetPropertyCurrentValue and SetPropertyValueType
    /// write the fields of such a record.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int SetDeviceProperty(long deviceHandle, SCRSDK.CrDeviceProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetPropertyValueType(SCRSDK.CrDeviceProperty* property, SCRSDK.CrDataType type);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetPropertyCurrentValue(SCRSDK.CrDeviceProperty* property, ulong value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void SetPropertyCode(SCRSDK.CrDeviceProperty* property, uint code);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyDeviceProperty(SCRSDK.CrDeviceProperty* property);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SCRSDK.CrDeviceProperty* ConstructDeviceProperty(SCRSDK.CrDeviceProperty* property);

    /// <summary>
    /// The command parameter is passed by value, unlike the pointer-based property setters.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SendCommand(long deviceHandle, uint command, SCRSDK.CrCommandParam param);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseDevice(long deviceHandle);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int Disconnect(long deviceHandle);

    /// <summary>
    /// Writes the new device handle through deviceHandle. That long value is what every other
    /// device call here takes, up to Disconnect and ReleaseDevice.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int Connect(SCRSDK.ICrCameraObjectInfo* cameraInfo, SCRSDK.IDeviceCallback* callback, long* deviceHandle, SCRSDK.CrSdkControlMode mode);

    /// <summary>
    /// Blocks the calling thread until the time described by the xtime.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void _Thrd_sleep(xtime* time);

    /// <summary>
    /// ungetc returns EOF (-1) on failure; PutBackByte relies on that value.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int ungetc(int value, _iobuf* file);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int fputc(int value, _iobuf* file);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int fgetc(_iobuf* file);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __CxxUnregisterExceptionObject(void* exceptionObject, int thrown);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxDetectRethrow(void* exceptionObject);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxRegisterExceptionObject(void* exceptionObject, void* storage);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __CxxExceptionFilter(void* exceptionObject, void* type, int adjectives, void* buildObject);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe extern bool _Current_get(a.sb* path);

    /// <summary>
    /// Counter ticks divided by _Query_perf_frequency give seconds; for example, 30,000,000 ticks
    /// at 10,000,000 per second is 3 seconds.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _Query_perf_counter();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _Query_perf_frequency();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long _Xtime_get_ticks();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyFolderInfo(SCRSDK.CrMtpFolderInfo* info);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DestroyMessageBuffer(sbyte* message);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DeleteArray(void* block);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseNativeLocks();

    /// <summary>
    /// Standard C: it zero-fills count * size bytes and returns null if the allocation fails.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* calloc(ulong count, ulong size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int _Mbrtowc(char* destination, sbyte* source, ulong count, _Mbstatet* state, _Cvtvec* vector);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.locale._Locimp* GetGlobalLocale();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetCharType(int value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern sbyte* GetErrorString(int errorCode);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __std_system_error_deallocate_message(sbyte* message);

    /// <summary>
    /// Returns the length of the message text and writes its buffer through message. That buffer
    /// has to be freed with __std_system_error_deallocate_message, which DestroySystemErrorMessage
    /// does.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong __std_system_error_allocate_message(uint messageId, sbyte** message);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DeallocateErrorMessage(sbyte* message);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void ReleaseLock(std._Lockit* lockit);

    /// <summary>
    /// Each lock taken here has to be paired with ReleaseLock on the same lockit.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std._Lockit* AcquireLock(std._Lockit* lockit, int kind);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    /// <summary>
    /// The allocate-by-count helpers use this for nonzero requests under 4096 bytes; larger
    /// requests go to elt.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* @new(ulong size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __ExceptionPtrCopy(void* destination, void* source);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __ExceptionPtrDestroy(void* exceptionPtr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void DeleteArray(void* block, ulong size);

    /// <summary>
    /// Sized delete. Every Delete helper in this class that frees memory passes the fixed byte size
    /// of its own type here.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete(void* block, ulong size);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __std_exception_destroy(__std_exception_data* data);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float ceilf(float value);

    /// <summary>
    /// Standard memmove: overlapping ranges are copied correctly, which is what MoveChars and
    /// MoveWideChars depend on.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* memmove(void* destination, void* source, ulong count);

    /// <summary>
    /// Converts at most count wide characters and returns the number written, or (size_t)-1 on an
    /// invalid multibyte sequence.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern ulong mbstowcs(char* destination, sbyte* source, ulong count);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* WriteNumber(std.kl* stream, double value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern std.kl* WriteNumber(std.kl* stream, ushort value);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern char* GetWideBufferEnd(std.kv* buffer);

    /// <summary>
    /// Builds a CameraDevice in caller-supplied memory. DeleteCameraDevice releases 1128 bytes for
    /// such an object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern SonyCR.CameraDevice* ConstructCameraDevice(SonyCR.CameraDevice* device, int index, SonyCR.CRLibInterface* library, SCRSDK.ICrCameraObjectInfo* cameraInfo);

    /// <summary>
    /// The wait time is a byte, so it is limited to 0 to 255 seconds. The enumeration result is
    /// written through cameraList.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int EnumCameraObjects(SCRSDK.ICrEnumCameraObjectInfo** cameraList, byte timeInSeconds);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetSDKVersion();

    /// <summary>
    /// Init and Release each report success as a one-byte bool.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool Init(uint logType);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool Release();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void* _getFiberPtrId();

    /// <summary>
    /// Runs C runtime exit processing without ending the process. RunExitCallback calls it only
    /// while czb is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint milliseconds);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* pointers);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void** __current_exception_context();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void** __current_exception();

    /// <summary>
    /// Placement form: it ignores _Size and returns _Where unchanged, so no memory is obtained and
    /// the caller keeps ownership of the storage.
    /// </summary>
    internal static unsafe void* AllocateInPlace(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal static void CheckLoadOrder(std.memory_order _Order)
    {
    }

    internal static void CheckStoreOrder(std.memory_order _Order)
    {
    }

    internal static unsafe void DestroyFocusFrameInfo(SCRSDK.CrFocusFrameInfo* t)
    {
    }

    /// <summary>
    /// Forwards the exception_ptr's address to __ExceptionPtrDestroy.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* t)
    {
        Module1.__ExceptionPtrDestroy((void*)t);
    }

    /// <summary>
    /// Copies _Rhs into t through __ExceptionPtrCopy, then returns t so calls can be chained like
    /// an assignment.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* t, std.exception_ptr* _Rhs)
    {
        Module1.__ExceptionPtrCopy((void*)t, (void*)_Rhs);
        return t;
    }

    /// <summary>
    /// Largest tick count, 9,223,372,036,854,775,807, used as an upper bound.
    /// </summary>
    internal static long MaxTickCount()
    {
        return long.MaxValue;
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return Module1.@new(_Bytes);
    }

    internal static unsafe void DestroyContainerBase(std._Container_base0* t)
    {
    }

    internal static unsafe void CopyContainerBase(std._Container_base0* t, std._Container_base0* other)
    {
    }

    internal static unsafe void AllocateContainerProxy(std._Container_base0* t, std._Fake_allocator* allocator)
    {
    }

    internal static unsafe void AdoptIterator(std._Iterator_base0* t, void* parent)
    {
    }

    /// <summary>
    /// Copies only the first 8 bytes of _Right into t, then returns t.
    /// </summary>
    internal static unsafe std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* t, std._Iterator_base12* _Right)
    {
        *(long*)t = *(long*)_Right;
        return t;
    }

    internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* t, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return t;
    }

    internal static unsafe void DestroyFakeProxy(std._Fake_proxy_ptr_impl* t)
    {
    }

    internal static unsafe void DestroyErrorCategory(std.error_category* t)
    {
    }

    /// <summary>
    /// The error value is the int stored at offset 0 of the error_code.
    /// </summary>
    internal static unsafe int GetErrorValue(std.error_code* t)
    {
        return *(int*)t;
    }

    /// <summary>
    /// Any nonzero value at offset 0 counts as an error; 0 means none.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasError(std.error_code* t)
    {
        return *(int*)t != 0;
    }

    internal static unsafe int GetConditionValue(std.error_condition* t)
    {
        return *(int*)t;
    }

    /// <summary>
    /// The message buffer pointer sits in the first 8 bytes of t. It is handed to the deallocator
    /// that matches __std_system_error_allocate_message.
    /// </summary>
    internal static unsafe void DestroySystemErrorMessage(std._System_error_message* t)
    {
        Module1.__std_system_error_deallocate_message((sbyte*)(*(long*)t));
    }

    internal static unsafe void DestroyGenericCategory(std._Generic_error_category* t)
    {
    }

    internal static unsafe void DestroySystemCategory(std._System_error_category* t)
    {
    }

    /// <summary>
    /// Returns the generic category object retyped as its error_category base. SystemCategory does
    /// the same for the system category.
    /// </summary>
    internal static unsafe std.error_category* GenericCategory()
    {
        std.error_category* result;
        std._Generic_error_category* ptr = Module1.GetGenericCategory();
        result = (std.error_category*)ptr;
        return result;
    }

    internal static unsafe std.error_category* SystemCategory()
    {
        std.error_category* result;
        std._System_error_category* ptr = Module1.GetSystemCategory();
        result = (std.error_category*)ptr;
        return result;
    }

    /// <summary>
    /// Mask 3584 is 512 + 1024 + 2048. Passing 512 sets that bit and clears the other two, so a
    /// stream with 2048 set ends up with only 512 among the three.
    /// </summary>
    internal static unsafe std.ios_base* SetDecimal(std.ios_base* _Iosbase)
    {
        Module1.SetStreamFlags(_Iosbase, 512, 3584);
        return _Iosbase;
    }

    /// <summary>
    /// Same mask as SetDecimal, but keeps 2048 as the only set bit among 512, 1024 and 2048.
    /// </summary>
    internal static unsafe std.ios_base* SetHexadecimal(std.ios_base* _Iosbase)
    {
        Module1.SetStreamFlags(_Iosbase, 2048, 3584);
        return _Iosbase;
    }

    /// <summary>
    /// Copies nothing and returns t.
    /// </summary>
    [SpecialName]
    internal static unsafe std.hm* AssignCopy(std.hm* t, std.hm* other)
    {
        return t;
    }

    /// <summary>
    /// Returns one more than FloorLog2 of value minus one. If FloorLog2 gives the index of the
    /// highest set bit, 9 gives FloorLog2(8) + 1 = 4 and 8 gives FloorLog2(7) + 1 = 3. Subtracting
    /// one first keeps an exact power of two from rounding up a step. An input of 0 wraps to
    /// ulong.MaxValue before the call.
    /// </summary>
    internal static uint AlignedCountFor(ulong _Value)
    {
        return Module1.FloorLog2(_Value - 1UL) + 1U;
    }

    /// <summary>
    /// Always runs DestroyFolderInfo. Only when bit 0 of flags is set does it also release the
    /// 16-byte object, and t comes back either way.
    /// </summary>
    internal static unsafe void* DeleteFolderInfo(SCRSDK.CrMtpFolderInfo* t, uint flags)
    {
        Module1.DestroyFolderInfo(t);
        bool flag = (flags & 1U) != 0U;
        if (flag)
        {
            Module1.delete((void*)t, 16UL);
        }
        return (void*)t;
    }

    /// <summary>
    /// Stores the ulong's bits as a long, so values of 2^63 and above read back as negative counts.
    /// </summary>
    internal static unsafe std.chrono.hq* InitSeconds(std.chrono.hq* t, ulong _Val)
    {
        *(long*)t = (long)_Val;
        return t;
    }

    internal static unsafe std.chrono.hr* InitMilliseconds(std.chrono.hr* t, ulong _Val)
    {
        *(long*)t = (long)_Val;
        return t;
    }

    /// <summary>
    /// Calls dqj on the same address reinterpreted as std.hl, then returns t.
    /// </summary>
    internal static unsafe std.experimental.filesystem.v1.path* DestroyPath(std.experimental.filesystem.v1.path* t)
    {
        Module1.dqj((std.hl*)t);
        return t;
    }

    /// <summary>
    /// Returns the same address typed as std.hl*; no copy is made.
    /// </summary>
    internal static unsafe std.hl* GetPathString(std.experimental.filesystem.v1.path* t)
    {
        std.hl* result;
        std.hl* ptr = (std.hl*)t;
        result = ptr;
        return result;
    }

    /// <summary>
    /// fgetc returns -1 at end of file or on error. In that case *_Byte is left unchanged and the
    /// result is false; otherwise the low 8 bits are stored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadByteFromFile(sbyte* _Byte, _iobuf* _File)
    {
        int num = Module1.fgetc(_File);
        if (num == -1)
        {
            return false;
        }
        *_Byte = (sbyte)num;
        return true;
    }

    /// <summary>
    /// fputc returns the written character as an unsigned char, so even a byte of -1 comes back as
    /// 255, and only a failure compares equal to -1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WriteByteToFile(sbyte _Byte, _iobuf* _File)
    {
        return Module1.fputc((int)_Byte, _File) != -1;
    }

    /// <summary>
    /// Casting to byte first turns a byte such as -1 into 255, so it is never passed to ungetc as
    /// EOF, which would make the push-back fail.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PutBackByte(sbyte* _Byte, _iobuf* _File)
    {
        return Module1.ungetc((byte)(*_Byte), _File) != -1;
    }

    /// <summary>
    /// Calls dlk with a count of 0 and a null code list. ReloadProperties and QueryProperties make
    /// the same call.
    /// </summary>
    internal static unsafe void LoadProperties(SonyCR.CameraDevice* t)
    {
        Module1.dlk(t, 0U, null);
    }

    internal static unsafe void ReloadProperties(SonyCR.CameraDevice* t)
    {
        Module1.dlk(t, 0U, null);
    }

    internal static unsafe void QueryProperties(SonyCR.CameraDevice* t)
    {
        Module1.dlk(t, 0U, null);
    }

    /// <summary>
    /// Always runs DestroyImageDataBlock; bit 0 of flags decides whether the 24-byte object is also
    /// freed.
    /// </summary>
    internal static unsafe void* DeleteImageDataBlock(SCRSDK.CrImageDataBlock* t, uint flags)
    {
        Module1.DestroyImageDataBlock(t);
        bool flag = (flags & 1U) != 0U;
        if (flag)
        {
            Module1.delete((void*)t, 24UL);
        }
        return (void*)t;
    }

    internal static unsafe void ResetCameraDevice(SonyCR.CameraDevice* t)
    {
    }

    internal static unsafe void ClearCameraDevice(SonyCR.CameraDevice* t)
    {
    }

    /// <summary>
    /// Passes num and codes to dlk unchanged; codes has to hold at least num entries.
    /// </summary>
    internal static unsafe void LoadSelectedProperties(SonyCR.CameraDevice* t, uint num, uint* codes)
    {
        Module1.dlk(t, num, codes);
    }

    /// <summary>
    /// Always runs dgz on t; bit 0 of flags decides whether the 16-byte object is also freed.
    /// </summary>
    internal static unsafe void* DeleteFolderInfos(SonyCR.CRFolderInfos* t, uint flags)
    {
        Module1.dgz(t);
        bool flag = (flags & 1U) != 0U;
        if (flag)
        {
            Module1.delete((void*)t, 16UL);
        }
        return (void*)t;
    }

    /// <summary>
    /// Always runs DestroyContentsInfo; bit 0 of flags decides whether the 72-byte object is also
    /// freed.
    /// </summary>
    internal static unsafe void* DeleteContentsInfo(SCRSDK.CrMtpContentsInfo* t, uint flags)
    {
        Module1.DestroyContentsInfo(t);
        bool flag = (flags & 1U) != 0U;
        if (flag)
        {
            Module1.delete((void*)t, 72UL);
        }
        return (void*)t;
    }

    /// <summary>
    /// Adds 8 bytes, the size of one element pointer, to the stored address, so one call moves to
    /// the next element.
    /// </summary>
    internal static unsafe std.ii* AdvanceContentsIterator(std.ii* t)
    {
        *(long*)t += 8L;
        return t;
    }

    /// <summary>
    /// Returns the stored address itself, which is the location of the current element pointer.
    /// </summary>
    internal static unsafe SCRSDK.CrMtpContentsInfo** DereferenceContentsIterator(std.ii* t)
    {
        return (SCRSDK.CrMtpContentsInfo**)(*(long*)t);
    }

    /// <summary>
    /// Compares the stored addresses only, so iterators over different vectors are never checked
    /// against each other.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContentsIteratorsDiffer(std.ij* t, std.ij* _Right)
    {
        return *(long*)t != *(long*)_Right;
    }

    internal static unsafe std.ik* AdvanceFolderIterator(std.ik* t)
    {
        *(long*)t += 8L;
        return t;
    }

    internal static unsafe SonyCR.CRFolderInfos** DereferenceFolderIterator(std.ik* t)
    {
        return (SonyCR.CRFolderInfos**)(*(long*)t);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FolderIteratorsDiffer(std.il* t, std.il* _Right)
    {
        return *(long*)t != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ByteIteratorsEqual(std.im* t, std.im* _Right)
    {
        return *(long*)t == *(long*)_Right;
    }

    /// <summary>
    /// Returns _Left when the two values are equal. MaxOf also returns _Left on a tie.
    /// </summary>
    internal static unsafe ulong* MinOf(ulong* _Left, ulong* _Right)
    {
        return *_Right >= *_Left ? _Left : _Right;
    }

    /// <summary>
    /// Keeps only the low 8 bits; for example 511 (0x1FF) becomes -1.
    /// </summary>
    internal static unsafe sbyte ToSignedChar(int* _Meta)
    {
        return (sbyte)(*_Meta);
    }

    internal static unsafe void ReleaseListStorage(std.iw* t)
    {
        Module1.dsb(t);
    }

    /// <summary>
    /// Converts _Size to a byte count and back, so dwz receives _Size unchanged for any size below
    /// 2^62. The unused parameter is ignored.
    /// </summary>
    internal static unsafe std.hl* AppendWideString(std.hl* _Str, char* _First, ulong _Size, std._Unused_parameter __unnamed003)
    {
        return Module1.dwz(_Str, _First, (ulong)((long)(_Size * 2UL) >> 1));
    }

    internal static unsafe long GetSecondsCount(std.chrono.hq* t)
    {
        return *(long*)t;
    }

    internal static unsafe long GetHundredNanoCount(std.chrono.jg* t)
    {
        return *(long*)t;
    }

    /// <summary>
    /// Element address = begin pointer (first 8 bytes of t) + _Pos * 8, so _Pos 3 lies 24 bytes in.
    /// _Pos is not checked against the size, so callers keep it in range.
    /// </summary>
    internal static unsafe SCRSDK.CrMtpContentsInfo** ContentsAt(std.jh* t, ulong _Pos)
    {
        return (SCRSDK.CrMtpContentsInfo**)((long)(_Pos * 8UL) + *(long*)t);
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** ContentsData(std.jh* t)
    {
        return (SCRSDK.CrMtpContentsInfo**)(*(long*)t);
    }

    /// <summary>
    /// Copies the vector's first 8 bytes, its begin address, into position and returns position.
    /// </summary>
    internal static unsafe std.ii* ContentsBegin(std.jh* t, std.ii* position)
    {
        *(long*)position = *(long*)t;
        return position;
    }

    internal static unsafe void PushContents(std.jh* t, SCRSDK.CrMtpContentsInfo** _Val)
    {
        Module1.doe(t, _Val);
    }

    internal static unsafe void DestroyContentsVector(std.jh* t)
    {
        Module1.dsi(t);
    }

    internal static unsafe SonyCR.CRFolderInfos** FoldersData(std.ji* t)
    {
        return (SonyCR.CRFolderInfos**)(*(long*)t);
    }

    internal static unsafe std.ik* FoldersBegin(std.ji* t, std.ik* position)
    {
        *(long*)position = *(long*)t;
        return position;
    }

    internal static unsafe void PushFolders(std.ji* t, SonyCR.CRFolderInfos** _Val)
    {
        Module1.dop(t, _Val);
    }

    internal static unsafe void DestroyFoldersVector(std.ji* t)
    {
        Module1.dsl(t);
    }

    /// <summary>
    /// Reads the flag through ReadAtomicFlag on the same address retyped as std.jj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAtomicSet(std.ib* t)
    {
        return Module1.ReadAtomicFlag((std.jj*)t);
    }

    /// <summary>
    /// Frees the GCHandle kept in the slot and zeroes the slot. After this, SetCameraTarget and
    /// GetCameraTarget must not be called on the slot until AllocCameraHandle runs again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeCameraHandle(msclr.jk* t)
    {
        nint handle = new IntPtr(*(long*)t);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)handle;
        gchandle.Free();
        *(long*)t = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe msclr.jk* AllocCameraHandle(msclr.jk* t)
    {
        // GCHandle.Alloc(null) creates a normal handle with no target. Its IntPtr value is what
        // the slot keeps, and SetCameraTarget fills the target in later.
        nint handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)t = (long)handle.ToPointer();
        return t;
    }

    internal static unsafe void DestroyHashBuckets(std.jl* t)
    {
        Module1.dsm((std.jl*)t);
    }

    internal static unsafe void DestroyHashList(std.jm* t)
    {
        Module1.dsp((std.jm*)t);
    }

    /// <summary>
    /// When t and _Right are the same object, dss is skipped and nothing changes. The self-check
    /// lives here in each Assign helper rather than in the callee.
    /// </summary>
    internal static unsafe void AssignSignedBytes(std.jn* t, std.jn* _Right)
    {
        bool flag = t != _Right;
        if (flag)
        {
            Module1.dss((std.lx*)t, (std.lx*)_Right);
        }
    }

    internal static unsafe void DestroySignedBytes(std.jn* t)
    {
        Module1.dsv((std.jn*)t);
    }

    /// <summary>
    /// Address = begin pointer in t's first 8 bytes plus _Pos, with no bounds check.
    /// </summary>
    internal static unsafe byte* ByteAt(std.jo* t, ulong _Pos)
    {
        return (byte*)(*(long*)t + (long)_Pos);
    }

    /// <summary>
    /// Copies the begin pointer from t's first 8 bytes into position.
    /// </summary>
    internal static unsafe std.ff* BytesBegin(std.jo* t, std.ff* position)
    {
        *(long*)position = (long)(*(ulong*)t);
        return position;
    }

    internal static unsafe void AssignBytes(std.jo* t, std.jo* _Right)
    {
        bool flag = t != _Right;
        if (flag)
        {
            Module1.dsw((std.lz*)t, (std.lz*)_Right);
        }
    }

    internal static unsafe void DestroyBytes(std.jo* t)
    {
        Module1.dsz((std.jo*)t);
    }

    /// <summary>
    /// Scales _Pos by 2 bytes per element, so _Pos 5 lies 10 bytes after the begin pointer.
    /// </summary>
    internal static unsafe ushort* UShortAt(std.ig* t, ulong _Pos)
    {
        return (ushort*)((long)(_Pos * 2UL) + *(long*)t);
    }

    internal static unsafe void AssignUShorts(std.ig* t, std.ig* _Right)
    {
        bool flag = t != _Right;
        if (flag)
        {
            Module1.dta((std.mb*)t, (std.mb*)_Right);
        }
    }

    internal static unsafe void DestroyUShorts(std.ig* t)
    {
        Module1.dtc((std.ig*)t);
    }

    /// <summary>
    /// Scales _Pos by 4 bytes per element, so _Pos 5 lies 20 bytes after the begin pointer.
    /// </summary>
    internal static unsafe uint* UIntAt(std.ih* t, ulong _Pos)
    {
        return (uint*)((long)(_Pos * 4UL) + *(long*)t);
    }

    internal static unsafe void AssignUInts(std.ih* t, std.ih* _Right)
    {
        bool flag = t != _Right;
        if (flag)
        {
            Module1.dtf((std.me*)t, (std.me*)_Right);
        }
    }

    internal static unsafe void DestroyUInts(std.ih* t)
    {
        Module1.dth((std.ih*)t);
    }

    /// <summary>
    /// Returns t at once when it is _Right itself, so dtk never runs on the source of the copy.
    /// Otherwise dtk runs on t before dtu copies from _Right.
    /// </summary>
    internal static unsafe std.hl* AssignWideString(std.hl* t, std.hl* _Right)
    {
        bool flag = t == _Right;
        std.hl* result;
        if (flag)
        {
            result = t;
        }
        else
        {
            Module1.dtk((std.hl*)t);
            Module1.dtu((std.hl*)t, (std.hl*)_Right);
            result = t;
        }
        return result;
    }

    /// <summary>
    /// Stores the element address; the container argument is ignored, as in the other Init iterator
    /// helpers.
    /// </summary>
    internal static unsafe std.ii* InitContentsIterator(std.ii* t, SCRSDK.CrMtpContentsInfo** pointer, std._Container_base0* container)
    {
        *(long*)t = (long)pointer;
        return t;
    }

    internal static unsafe std.ik* InitFolderIterator(std.ik* t, SonyCR.CRFolderInfos** pointer, std._Container_base0* container)
    {
        *(long*)t = (long)pointer;
        return t;
    }

    internal static unsafe std.ff* InitByteIterator(std.ff* t, byte* pointer, std._Container_base0* container)
    {
        *(long*)t = (long)pointer;
        return t;
    }

    internal static unsafe std.dj* InitWideIterator(std.dj* t, char* pointer, std._Container_base0* container)
    {
        *(long*)t = (long)pointer;
        return t;
    }

    internal static unsafe void DestroyWideStringValue(std.lf* t)
    {
    }

    internal static unsafe void DestroyNarrowStringValue(std.lg* t)
    {
    }

    internal static unsafe void DestroyWideStorage(std.lj* t)
    {
    }

    internal static unsafe void DestroyNarrowStorage(std.lk* t)
    {
    }

    internal static unsafe char* PassWideChars(char* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContentsIteratorsEqual(std.ij* t, std.ij* _Right)
    {
        return *(long*)t == *(long*)_Right;
    }

    /// <summary>
    /// Same 8-byte step as AdvanceContentsIterator, applied to the std.ij cursor form.
    /// </summary>
    internal static unsafe std.ij* AdvanceContentsCursor(std.ij* t)
    {
        *(long*)t += 8L;
        return t;
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** DereferenceContentsCursor(std.ij* t)
    {
        return (SCRSDK.CrMtpContentsInfo**)(*(long*)t);
    }

    internal static unsafe std.ij* InitContentsCursor(std.ij* t, SCRSDK.CrMtpContentsInfo** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)t = (long)_Parg;
        return t;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FolderCursorsEqual(std.il* t, std.il* _Right)
    {
        return *(long*)t == *(long*)_Right;
    }

    internal static unsafe std.il* AdvanceFolderCursor(std.il* t)
    {
        *(long*)t += 8L;
        return t;
    }

    internal static unsafe SonyCR.CRFolderInfos** DereferenceFolderCursor(std.il* t)
    {
        return (SonyCR.CRFolderInfos**)(*(long*)t);
    }

    internal static unsafe std.il* InitFolderCursor(std.il* t, SonyCR.CRFolderInfos** _Parg, std._Container_base0* _Pvector)
    {
        *(long*)t = (long)_Parg;
        return t;
    }

    internal static unsafe void CompatibleByteCursors(std.im* t, std.im* _Right)
    {
    }

    internal static unsafe std.im* InitByteCursor(std.im* t, byte* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)t = (long)_Parg;
        return t;
    }

    /// <summary>
    /// Returns t's own address retyped, so the allocator view shares the object's address, as in
    /// the other Allocator accessors.
    /// </summary>
    internal static unsafe std.lp* ListAllocator(std.iw* t)
    {
        return (std.lp*)t;
    }

    internal static unsafe std.lp* ListAllocatorConst(std.iw* t)
    {
        return (std.lp*)t;
    }

    /// <summary>
    /// Copies the node pointer kept in the list's first 8 bytes into position.
    /// </summary>
    internal static unsafe std.fl* ListBegin(std.iw* t, std.fl* position)
    {
        *(long*)position = (long)((ulong)(*(long*)t));
        return position;
    }

    internal static unsafe std.lp* CopyListAllocator(std.lp* t, std.lp* _Al)
    {
        return t;
    }

    internal static unsafe std.lt* ContentsAllocator(std.jh* t)
    {
        return (std.lt*)t;
    }

    internal static unsafe void OrphanContentsRange(std.jh* t, SCRSDK.CrMtpContentsInfo** first, SCRSDK.CrMtpContentsInfo** last)
    {
    }

    internal static unsafe std.lu* FoldersAllocator(std.ji* t)
    {
        return (std.lu*)t;
    }

    internal static unsafe void OrphanFoldersRange(std.ji* t, SonyCR.CRFolderInfos** first, SonyCR.CRFolderInfos** last)
    {
    }

    internal static unsafe std.lw* ConstructHasher(std.lw* t)
    {
        return t;
    }

    /// <summary>
    /// Sets the float stored at offset 0 to 0.
    /// </summary>
    internal static unsafe std.lv* ConstructKeyCompare(std.lv* t)
    {
        *(float*)t = 0f;
        return t;
    }

    internal static unsafe std.ly* SignedBytesAllocator(std.jn* t)
    {
        return (std.ly*)t;
    }

    internal static unsafe std.ma* BytesAllocator(std.jo* t)
    {
        return (std.ma*)t;
    }

    internal static unsafe std.mc* UShortsAllocator(std.ig* t)
    {
        return (std.mc*)t;
    }

    internal static unsafe std.mc* UShortsAllocatorConst(std.ig* t)
    {
        return (std.mc*)t;
    }

    internal static unsafe std.mc* CopyUShortsAllocator(std.mc* t, std.mc* _Al)
    {
        return t;
    }

    internal static unsafe std.fs* InitWideStringIterator(std.fs* t, char* _Parg, std._Container_base0* _Pstring)
    {
        *(long*)t = (long)_Parg;
        return t;
    }

    internal static unsafe std.mf* UIntsAllocator(std.ih* t)
    {
        return (std.mf*)t;
    }

    internal static unsafe std.mf* UIntsAllocatorConst(std.ih* t)
    {
        return (std.mf*)t;
    }

    internal static unsafe std.mf* CopyUIntsAllocator(std.mf* t, std.mf* _Al)
    {
        return t;
    }

    internal static unsafe std.ml* WideStringAllocator(std.hl* t)
    {
        return (std.ml*)t;
    }

    internal static unsafe std.ml* WideStringAllocatorConst(std.hl* t)
    {
        return (std.ml*)t;
    }

    internal static unsafe std.ml* SelectWideAllocator(std.hl* t, std.ml* allocator)
    {
        return allocator;
    }

    internal static unsafe void DestroyWideStorageUnion(std.lj._Bxty* t)
    {
    }

    internal static unsafe std.ml* CopyWideStringAllocator(std.ml* t, std.ml* _Al)
    {
        return t;
    }

    internal static unsafe char* AllocateWideChars(std.ml* t, ulong _Count)
    {
        bool flag = _Count > 9223372036854775807UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 2UL;
        // The 4096-byte threshold is applied to the byte size, not to the character count.
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (char*)result;
    }

    /// <summary>
    /// Returns _Left when the two values are equal.
    /// </summary>
    internal static unsafe ulong* MaxOf(ulong* _Left, ulong* _Right)
    {
        return *_Left >= *_Right ? _Left : _Right;
    }

    internal static unsafe std.mn* NarrowStringAllocator(std.hd* t)
    {
        return (std.mn*)t;
    }

    internal static unsafe std.mn* NarrowStringAllocatorConst(std.hd* t)
    {
        return (std.mn*)t;
    }

    internal static unsafe void DestroyNarrowStorageUnion(std.lk._Bxty* t)
    {
    }

    internal static unsafe std.mn* CopyNarrowStringAllocator(std.mn* t, std.mn* _Al)
    {
        return t;
    }

    /// <summary>
    /// -1 stands for "no position".
    /// </summary>
    internal static int GetNoPosition()
    {
        return -1;
    }

    /// <summary>
    /// Maps -1 to 0 and returns every other value unchanged, so the result is never -1.
    /// </summary>
    internal static unsafe int ToIntNotEof(int* _Meta)
    {
        int num = *_Meta;
        int result;
        bool flag = num == -1;
        if (flag)
        {
            result = 0;
        }
        else
        {
            result = num;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntsEqual(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Reading the byte as unsigned makes characters 0x80 to 0xFF come out as 128 to 255 instead of
    /// negative values.
    /// </summary>
    internal static unsafe int CharToInt(sbyte* _Ch)
    {
        return (byte)(*_Ch);
    }

    /// <summary>
    /// 65535 (0xFFFF) is the wide end-of-file marker that WideNotEof tests for.
    /// </summary>
    internal static ushort WideEof()
    {
        return ushort.MaxValue;
    }

    /// <summary>
    /// Maps 65535 to 0 and returns any other value unchanged.
    /// </summary>
    internal static unsafe ushort WideNotEof(ushort* _Meta)
    {
        ushort num = *_Meta;
        ushort result;
        if (num == 65535)
        {
            result = ((ushort)0);
        }
        else
        {
            result = ((ushort)num);
        }
        ushort result2 = result;
        return result2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideIntsEqual(ushort* _Left, ushort* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Reads the character's 16 bits as an unsigned code unit.
    /// </summary>
    internal static unsafe ushort WideCharToInt(char* _Ch)
    {
        return *(ushort*)_Ch;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe char IntToWideChar(ushort* _Meta)
    {
        return (char)(*_Meta);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideCharsEqual(char* _Left, char* _Right)
    {
        return *(ushort*)_Left == *(ushort*)_Right;
    }

    [SpecialName]
    internal static unsafe std.ml* AssignWideStringAllocator(std.ml* t, std.ml* _Al)
    {
        return t;
    }

    [SpecialName]
    internal static unsafe std.lp* AssignListAllocator(std.lp* t, std.lp* _Al)
    {
        return t;
    }

    [SpecialName]
    internal static unsafe std.mc* AssignUShortsAllocator(std.mc* t, std.mc* _Al)
    {
        return t;
    }

    [SpecialName]
    internal static unsafe std.mf* AssignUIntsAllocator(std.mf* t, std.mf* _Al)
    {
        return t;
    }

    [SpecialName]
    internal static unsafe std.mn* AssignNarrowStringAllocator(std.mn* t, std.mn* _Al)
    {
        return t;
    }

    internal static unsafe std.fl* InitListIterator(std.fl* t, std.lq* _Pnode, std.mu* _Plist)
    {
        *(long*)t = (long)_Pnode;
        return t;
    }

    internal static unsafe void CompatibleContentsIterators(std.ij* t, std.ij* _Right)
    {
    }

    internal static unsafe void CompatibleFolderIterators(std.il* t, std.il* _Right)
    {
    }

    /// <summary>
    /// Builds a new flag word bit by bit: bit 1 clear sets 4, bit 2 clear sets 2, bit 8 copies to
    /// 8, and bit 4 moves to 16. For example, _Mode 1 gives 2, _Mode 2 gives 4, _Mode 3 gives 0,
    /// and _Mode 10 (2 | 8) gives 12.
    /// </summary>
    internal static int ConvertOpenMode(int _Mode)
    {
        int num = 0;
        bool flag = (_Mode & 1) != 0;
        int num2;
        if (flag)
        {
            num2 = num;
        }
        else
        {
            num2 = 4;
        }
        num = num2;
        bool flag2 = (_Mode & 2) == 0;
        if (flag2)
        {
            num |= 2;
        }
        bool flag3 = (_Mode & 8) != 0;
        if (flag3)
        {
            num |= 8;
        }
        bool flag4 = (_Mode & 4) != 0;
        if (flag4)
        {
            num |= 16;
        }
        return num;
    }

    internal static unsafe std.lp* ListNodeAllocator(std.mw* t)
    {
        return (std.lp*)t;
    }

    internal static unsafe std.lp* ListNodeAllocatorConst(std.mw* t)
    {
        return (std.lp*)t;
    }

    internal static unsafe std.lq* AllocateListNodes(std.lp* t, ulong _Count)
    {
        bool flag = _Count > 128102389400760775UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 144UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (std.lq*)result;
    }

    internal static unsafe std.lt* ContentsVectorAllocator(std.mx* t)
    {
        return (std.lt*)t;
    }

    internal static unsafe std.lu* FoldersVectorAllocator(std.my* t)
    {
        return (std.lu*)t;
    }

    /// <summary>
    /// Reads the pointer in t's first 8 bytes as the entry address.
    /// </summary>
    internal static unsafe std.bz* GetMapEntry(std.bx* t)
    {
        return (std.bz*)(*(long*)t);
    }

    internal static unsafe std.na* BucketAllocator(std.mz* t)
    {
        return (std.na*)t;
    }

    /// <summary>
    /// The maximum load factor is the float at offset 0 of t.
    /// </summary>
    internal static unsafe float* MaxLoadFactor(std.ho* t)
    {
        return (float*)t;
    }

    internal static unsafe std.nb* HashNodeAllocator(std.jm* t)
    {
        return (std.nb*)t;
    }

    /// <summary>
    /// Copies the first 8 bytes of t, a node address, into position.
    /// </summary>
    internal static unsafe std.fr* HashListBegin(std.jm* t, std.fr* position)
    {
        *(long*)position = *(long*)t;
        return position;
    }

    internal static unsafe std.ly* SignedBytesStorageAllocator(std.nd* t)
    {
        return (std.ly*)t;
    }

    internal static unsafe std.ma* BytesStorageAllocator(std.ne* t)
    {
        return (std.ma*)t;
    }

    internal static unsafe std.mc* UShortsStorageAllocator(std.nf* t)
    {
        return (std.mc*)t;
    }

    internal static unsafe std.mc* UShortsStorageAllocatorConst(std.nf* t)
    {
        return (std.mc*)t;
    }

    internal static unsafe std.mf* UIntsStorageAllocator(std.ng* t)
    {
        return (std.mf*)t;
    }

    internal static unsafe std.mf* UIntsStorageAllocatorConst(std.ng* t)
    {
        return (std.mf*)t;
    }

    internal static unsafe std.ml* WideValueAllocator(std.lf* t)
    {
        return (std.ml*)t;
    }

    internal static unsafe std.ml* WideValueAllocatorConst(std.lf* t)
    {
        return (std.ml*)t;
    }

    internal static unsafe void CompatibleWideStrings(std.hl* t, std.hl* _Right)
    {
    }

    /// <summary>
    /// One less than WideAllocatorMaxSize, which returns long.MaxValue.
    /// </summary>
    internal static unsafe ulong WideStringMaxSize(std.hl* t)
    {
        return 9223372036854775806UL;
    }

    internal static unsafe std.mn* NarrowValueAllocator(std.lg* t)
    {
        return (std.mn*)t;
    }

    internal static unsafe std.mn* NarrowValueAllocatorConst(std.lg* t)
    {
        return (std.mn*)t;
    }

    internal static unsafe void CompatibleNarrowStrings(std.hd* t, std.hd* _Right)
    {
    }

    /// <summary>
    /// long.MaxValue, while NarrowAllocatorMaxSize reports ulong.MaxValue.
    /// </summary>
    internal static unsafe ulong NarrowStringMaxSize(std.hd* t)
    {
        return 9223372036854775807UL;
    }

    /// <summary>
    /// No overflow check is needed here, since one element is one byte. The 4096 split and the null
    /// result for 0 match the other allocators.
    /// </summary>
    internal static unsafe sbyte* AllocateNarrowChars(std.mn* t, ulong _Count)
    {
        bool flag = _Count >= 4096UL;
        void* result;
        if (flag)
        {
            result = Module1.elt(_Count);
        }
        else
        {
            bool flag2 = _Count != 0UL;
            if (flag2)
            {
                result = Module1.@new(_Count);
            }
            else
            {
                result = null;
            }
        }
        return (sbyte*)result;
    }

    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Copies _Count bytes with memmove, so the source and destination may overlap, and returns
    /// _First1.
    /// </summary>
    internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        Module1.memmove((void*)_First1, (void*)_First2, _Count);
        return _First1;
    }

    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// _Count is a character count and is doubled into bytes, so 3 characters move 6 bytes.
    /// </summary>
    internal static unsafe char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
    {
        Module1.memmove((void*)_First1, (void*)_First2, _Count * 2UL);
        return _First1;
    }

    internal static unsafe std.fr* InitHashIterator(std.fr* t, std.nl* node, std.nm* list)
    {
        *(long*)t = (long)node;
        return t;
    }

    internal static unsafe std.nn* InitHashConstIterator(std.nn* t, std.nl* _Pnode, std.nm* _Plist)
    {
        *(long*)t = (long)_Pnode;
        return t;
    }

    internal static unsafe std.fr* AllocateBuckets(std.na* t, ulong _Count)
    {
        bool flag = _Count > 2305843009213693951UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 8UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (std.fr*)result;
    }

    internal static unsafe std.nb* HashNodeListAllocator(std.no* t)
    {
        return (std.nb*)t;
    }

    /// <summary>
    /// Returns the address of the float at offset 0.
    /// </summary>
    internal static unsafe float* KeyCompareFactor(std.lv* t)
    {
        return (float*)t;
    }

    internal static unsafe ulong WideAllocatorMaxSize(std.ml* allocator)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe ulong NarrowAllocatorMaxSize(std.mn* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.nl* AllocateHashNodes(std.nb* t, ulong _Count)
    {
        bool flag = _Count > 329406144173384850UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 56UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (std.nl*)result;
    }

    internal static unsafe void VerifyWideRange(char** _First, char** _Last)
    {
    }

    internal static unsafe std.chrono.jg* InitHundredNanoDuration(std.chrono.jg* t, long* _Val)
    {
        *(long*)t = *_Val;
        return t;
    }

    internal static unsafe std.chrono.hq* InitSecondsFromLong(std.chrono.hq* t, long* _Val)
    {
        *(long*)t = *_Val;
        return t;
    }

    internal static unsafe std.chrono.jf* InitNanoseconds(std.chrono.jf* t, long* _Val)
    {
        *(long*)t = *_Val;
        return t;
    }

    internal static unsafe std.chrono.hq* InitSecondsFromUlong(std.chrono.hq* t, ulong* _Val)
    {
        *(long*)t = *(long*)_Val;
        return t;
    }

    internal static unsafe std.chrono.hr* InitMillisecondsFromUlong(std.chrono.hr* t, ulong* _Val)
    {
        *(long*)t = *(long*)_Val;
        return t;
    }

    /// <summary>
    /// Returns its argument unchanged, like the other Forward, Pass, Unfancy and ForwardArgument
    /// helpers and every Move helper except MoveChars and MoveWideChars.
    /// </summary>
    internal static unsafe std.hl* ForwardWideString(std.hl* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Maps '/' to '\\' and leaves every other character as it is, so "a/b" fed through character
    /// by character becomes "a\\b".
    /// </summary>
    [return: MarshalAs(UnmanagedType.U2)]
    internal static unsafe char NormalizeSeparator(std.experimental.filesystem.v1.ah.__l2.gj* t, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        char c = _Ch;
        bool flag = _Ch == '/';
        char c2;
        if (flag)
        {
            c2 = '\\';
        }
        else
        {
            c2 = c;
        }
        c = c2;
        return c;
    }

    /// <summary>
    /// Negates env for the same argument order that WideStringEquals(std.hl*, char*) uses.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringDiffers(std.hl* _Left, char* _Right)
    {
        return !Module1.env((std.hl*)_Left, (char*)_Right);
    }

    internal static unsafe byte* UnwrapByteIterator(std.ff* _It)
    {
        return (byte*)(*(ulong*)_It);
    }

    internal static unsafe byte* UnwrapByteIteratorConst(std.ff* _It)
    {
        return (byte*)(*(ulong*)_It);
    }

    internal static unsafe std.chrono.hq* InitSecondsFromInt(std.chrono.hq* t, int* _Val)
    {
        *(long*)t = *_Val;
        return t;
    }

    internal static unsafe std.chrono.hr* InitMillisecondsFromInt(std.chrono.hr* t, int* _Val)
    {
        *(long*)t = *_Val;
        return t;
    }

    /// <summary>
    /// Compares the two stored addresses as unsigned values and returns _Left on a tie.
    /// </summary>
    internal static unsafe char** MaxOfWidePointers(char** _Left, char** _Right)
    {
        return *(ulong*)_Left >= *(ulong*)_Right ? _Left : _Right;
    }

    internal static unsafe char* PassWidePointer(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.io* MoveStreamValue(std.io* _Val)
    {
        return _Val;
    }

    internal static unsafe char* UnwrapWidePointer(char** _It)
    {
        return *_It;
    }

    internal static unsafe std.ob* MoveOutputValue(std.ob* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyContentsRange(SCRSDK.CrMtpContentsInfo** _First, SCRSDK.CrMtpContentsInfo** _Last, std.lt* _Al)
    {
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** ForwardContents(SCRSDK.CrMtpContentsInfo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** UnfancyContents(SCRSDK.CrMtpContentsInfo** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the 8-byte element pointer into the slot; the allocator argument is ignored.
    /// </summary>
    internal static unsafe void ConstructContentsSlot(std.lt* __unnamed000, SCRSDK.CrMtpContentsInfo** _Ptr, SCRSDK.CrMtpContentsInfo** t)
    {
        *(long*)_Ptr = *(long*)t;
    }

    internal static unsafe std.od* MoveDurationValue(std.od* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyFoldersRange(SonyCR.CRFolderInfos** _First, SonyCR.CRFolderInfos** _Last, std.lu* _Al)
    {
    }

    internal static unsafe SonyCR.CRFolderInfos** ForwardFolders(SonyCR.CRFolderInfos** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SonyCR.CRFolderInfos** UnfancyFolders(SonyCR.CRFolderInfos** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructFoldersSlot(std.lu* __unnamed000, SonyCR.CRFolderInfos** _Ptr, SonyCR.CRFolderInfos** t)
    {
        *(long*)_Ptr = *(long*)t;
    }

    internal static unsafe sbyte* ToSignedBytePointer(std.of* _Source)
    {
        return (sbyte*)_Source;
    }

    internal static unsafe sbyte* ToSignedBytePointerConst(std.of* _Source)
    {
        return (sbyte*)_Source;
    }

    internal static unsafe sbyte BoolToSignedByte(bool* _Source)
    {
        return (sbyte)(*(byte*)_Source);
    }

    internal static unsafe std.jn* MoveSignedBytes(std.jn* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapSignedBytesAllocators(std.ly* _Left, std.ly* _Right)
    {
    }

    internal static unsafe std.lz* MoveByteStorage(std.lz* _Val)
    {
        return _Val;
    }

    internal static unsafe std.jo* MoveBytes(std.jo* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapBytesAllocators(std.ma* _Left, std.ma* _Right)
    {
    }

    internal static unsafe std.ig* MoveUShorts(std.ig* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapUShortsAllocators(std.mc* _Left, std.mc* _Right)
    {
    }

    internal static unsafe std.ih* MoveUInts(std.ih* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapUIntsAllocators(std.mf* _Left, std.mf* _Right)
    {
    }

    internal static unsafe std.hl* MoveWideString(std.hl* _Val)
    {
        return _Val;
    }

    internal static unsafe char* UnfancyWideChars(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.lj* MoveWideStorage(std.lj* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapWideAllocators(std.ml* _Left, std.ml* _Right)
    {
    }

    internal static unsafe std.ml* ForwardWideAllocator(std.ml* _Arg)
    {
        return _Arg;
    }

    internal static ulong ConvertLength(ulong _Len)
    {
        return _Len;
    }

    internal static unsafe std.mn* ForwardNarrowAllocator(std.mn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* ForwardWideValue(char* _Val)
    {
        return _Val;
    }

    internal static unsafe std.kw* ForwardCodecvt(std.kw* _Val)
    {
        return _Val;
    }

    internal static unsafe std.iq* ForwardStreamState(std.iq* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructNodePointer(std.lq** _Obj, std.lq** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    /// <summary>
    /// Always frees exactly 144 bytes, so it matches memory from AllocateListNodes with a count of
    /// 1.
    /// </summary>
    internal static unsafe void DeallocateListNode(std.lp* _Al, std.lq* _Ptr)
    {
        Module1.delete((void*)_Ptr, 144UL);
    }

    internal static unsafe void DestroyHashRange(std.fr* _First, std.fr* _Last)
    {
    }

    internal static unsafe std.bz* UnwrapMapEntry(std.bz** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Always frees exactly 56 bytes, one node as sized by AllocateHashNodes.
    /// </summary>
    internal static unsafe void DeallocateHashNode(std.nb* _Al, std.nl* _Ptr)
    {
        Module1.delete((void*)_Ptr, 56UL);
    }

    /// <summary>
    /// Copies *factor into the float at offset 0; the two tag arguments are not read.
    /// </summary>
    internal static unsafe std.oh* ConstructHashCompare(std.oh* t, std._Zero_then_variadic_args_t __unnamed000, std._Zero_then_variadic_args_t* tag, float* factor)
    {
        *(float*)t = *factor;
        return t;
    }

    /// <summary>
    /// Swaps the two stored pointers through a temporary. The same three-step swap appears in each
    /// Swap...Pointers and Swap...Buffers helper.
    /// </summary>
    internal static unsafe void SwapSignedBytePointers(sbyte** _Left, sbyte** _Right)
    {
        sbyte* ptr = (sbyte*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void DestroySignedByteRange(sbyte* _First, sbyte* _Last, std.ly* _Al)
    {
    }

    internal static unsafe void SwapBytePointers(byte** _Left, byte** _Right)
    {
        byte* ptr = (byte*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void DestroyByteRange(byte* _First, byte* _Last, std.ma* _Al)
    {
    }

    internal static unsafe void SwapUShortPointers(ushort** _Left, ushort** _Right)
    {
        ushort* ptr = (ushort*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void DestroyUShortRange(ushort* _First, ushort* _Last, std.mc* _Al)
    {
    }

    internal static unsafe void SwapUIntPointers(uint** _Left, uint** _Right)
    {
        uint* ptr = (uint*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void DestroyUIntRange(uint* _First, uint* _Last, std.mf* _Al)
    {
    }

    internal static unsafe void DestroyWidePointer(char** _Obj)
    {
    }

    internal static unsafe void ConstructWidePointer(char** _Obj, char** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    internal static unsafe void AssignWidePointer(char** _Obj, char** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    /// <summary>
    /// Counts above long.MaxValue are routed to ddp before the doubling, so the byte count cannot
    /// wrap.
    /// </summary>
    internal static ulong WideByteCount(ulong _Count)
    {
        bool flag = _Count > 9223372036854775807UL;
        if (flag)
        {
            Module1.ddp();
        }
        return _Count * 2UL;
    }

    /// <summary>
    /// Same 4096 and zero rules as the typed allocators, but it takes a byte count directly, so
    /// there is no count check.
    /// </summary>
    internal static unsafe void* AllocateAligned(ulong _Bytes)
    {
        bool flag = _Bytes >= 4096UL;
        void* result;
        if (flag)
        {
            result = Module1.elt(_Bytes);
        }
        else
        {
            bool flag2 = _Bytes != 0UL;
            if (flag2)
            {
                result = Module1.@new(_Bytes);
            }
            else
            {
                result = null;
            }
        }
        return result;
    }

    internal static unsafe void DestroySignedBytePointer(sbyte** _Obj)
    {
    }

    internal static unsafe void ConstructSignedBytePointer(sbyte** _Obj, sbyte** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    internal static unsafe sbyte* UnfancySignedBytes(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void AssignSignedBytePointer(sbyte** _Obj, sbyte** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    internal static unsafe void AssignNodePointer(std.lq** _Obj, std.lq** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    /// <summary>
    /// Returns the old node pointer and stores the new one in its place, like the other Exchange
    /// helpers.
    /// </summary>
    internal static unsafe std.lq* ExchangeNodePointer(std.lq** _Val, std.lq** _New_val)
    {
        long num = (long)(*(long*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (std.lq*)num;
    }

    /// <summary>
    /// Same limit as AllocateListNodes, checked before multiplying by 144.
    /// </summary>
    internal static ulong ListNodeByteCount(ulong _Count)
    {
        bool flag = _Count > 128102389400760775UL;
        if (flag)
        {
            Module1.ddp();
        }
        return _Count * 144UL;
    }

    internal static unsafe std.fr* UnwrapHashIterator(std.fr** _It)
    {
        return (std.fr*)(*(long*)_It);
    }

    internal static unsafe std.lj* ForwardWideStorage(std.lj* _Val)
    {
        return _Val;
    }

    internal static unsafe std.lk* ForwardNarrowStorage(std.lk* _Val)
    {
        return _Val;
    }

    internal static unsafe std.lk* MoveNarrowStorage(std.lk* _Val)
    {
        return _Val;
    }

    internal static ulong ByteCount(ulong _Count)
    {
        return _Count;
    }

    /// <summary>
    /// Checked against ulong.MaxValue / 8 before scaling by 8 bytes per pointer.
    /// </summary>
    internal static ulong PointerByteCount(ulong _Count)
    {
        bool flag = _Count > 2305843009213693951UL;
        if (flag)
        {
            Module1.ddp();
        }
        return _Count * 8UL;
    }

    internal static unsafe void ConstructHashNodePointer(std.nl** _Obj, std.nl** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    /// <summary>
    /// Checked against ulong.MaxValue / 56 before scaling by 56 bytes per node.
    /// </summary>
    internal static ulong HashNodeByteCount(ulong _Count)
    {
        bool flag = _Count > 329406144173384850UL;
        if (flag)
        {
            Module1.ddp();
        }
        return _Count * 56UL;
    }

    /// <summary>
    /// Passes the sentry to efb as its _Sentry_base at the same address.
    /// </summary>
    internal static unsafe void DestroySentry(std.kj.sentry* t)
    {
        Module1.efb((std.kj._Sentry_base*)t);
    }

    [SpecialName]
    internal static unsafe std.mk* AssignLocaleHolder(std.mk* t, std.mk* other)
    {
        return t;
    }

    internal static unsafe void DestroyInputGuard(std.oi* t)
    {
    }

    /// <summary>
    /// The guarded pointer lives in t's first 8 bytes. Zero means nothing is held, and anything
    /// else is handed to dth.
    /// </summary>
    internal static unsafe void ReleaseUIntsGuard(std.oj* t)
    {
        ulong num = (ulong)(*(long*)t);
        bool flag = num != 0UL;
        if (flag)
        {
            Module1.dth((std.ih*)num);
        }
    }

    internal static unsafe void ReleaseUShortsGuard(std.ok* t)
    {
        ulong num = (ulong)(*(long*)t);
        bool flag = num != 0UL;
        if (flag)
        {
            Module1.dtc((std.ig*)num);
        }
    }

    /// <summary>
    /// Returns the held facet pointer and zeroes the holder, so the caller now owns the facet.
    /// </summary>
    internal static unsafe std._Facet_base* ReleaseFacet(std.oo* t)
    {
        long num = (long)(*(ulong*)t);
        *(long*)t = 0L;
        return (std._Facet_base*)num;
    }

    internal static unsafe byte* GetByteIteratorPointer(std.ff* t)
    {
        return (byte*)(*(long*)t);
    }

    internal static unsafe char* GetWideIteratorPointer(std.dj* t)
    {
        return (char*)(*(long*)t);
    }

    /// <summary>
    /// Adds the raw count of _Dur to the time point's count without converting units, so both have
    /// to count the same unit.
    /// </summary>
    internal static unsafe std.chrono.hp* AddToTimePoint(std.chrono.hp* t, std.chrono.jf* _Dur)
    {
        *(long*)t += *(long*)_Dur;
        return t;
    }

    internal static unsafe ulong ContentsMaxSize(std.jh* t)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// 8 bytes per element pointer, with the same ulong.MaxValue / 8 limit and 4096 split as
    /// AllocateBuckets.
    /// </summary>
    internal static unsafe SCRSDK.CrMtpContentsInfo** AllocateContentsPointers(std.lt* t, ulong _Count)
    {
        bool flag = _Count > 2305843009213693951UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 8UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (SCRSDK.CrMtpContentsInfo**)result;
    }

    internal static unsafe std.lt* SelectContentsAllocator(std.lt* t)
    {
        return t;
    }

    internal static unsafe ulong FoldersMaxSize(std.ji* t)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe SonyCR.CRFolderInfos** AllocateFolderPointers(std.lu* t, ulong _Count)
    {
        bool flag = _Count > 2305843009213693951UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 8UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (SonyCR.CRFolderInfos**)result;
    }

    internal static unsafe std.lu* SelectFoldersAllocator(std.lu* t)
    {
        return t;
    }

    internal static unsafe std.ly* ConstructSignedBytesAllocator(std.ly* t)
    {
        return t;
    }

    internal static unsafe std.ma* ConstructBytesAllocator(std.ma* t)
    {
        return t;
    }

    /// <summary>
    /// Capacities above long.MaxValue are routed to ehe before ehf is called.
    /// </summary>
    internal static unsafe void ReserveUShorts(std.ig* t, ulong _Newcapacity)
    {
        bool flag = _Newcapacity > 9223372036854775807UL;
        if (flag)
        {
            Module1.ehe();
        }
        Module1.ehf((std.ig*)t, _Newcapacity);
    }

    internal static unsafe std.mc* ConstructUShortsAllocator(std.mc* t)
    {
        return t;
    }

    /// <summary>
    /// The limit here is 4611686018427387903 (ulong.MaxValue / 4), matching UIntsMaxSize, and an
    /// excess capacity is routed to ehh before ehi.
    /// </summary>
    internal static unsafe void ReserveUInts(std.ih* t, ulong _Newcapacity)
    {
        bool flag = _Newcapacity > 4611686018427387903UL;
        if (flag)
        {
            Module1.ehh();
        }
        Module1.ehi((std.ih*)t, _Newcapacity);
    }

    internal static unsafe std.mf* ConstructUIntsAllocator(std.mf* t)
    {
        return t;
    }

    /// <summary>
    /// Appends through dto and returns t so appends can be chained.
    /// </summary>
    internal static unsafe std.hl* AppendWideChar(std.hl* t, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        Module1.dto((std.hl*)t, _Ch);
        return t;
    }

    internal static unsafe std.ml* ConstructWideStringAllocator(std.ml* t)
    {
        return t;
    }

    internal static unsafe std.mn* ConstructNarrowStringAllocator(std.mn* t)
    {
        return t;
    }

    internal static unsafe std.ou* GetFacetPointer(std.ot* t)
    {
        return (std.ou*)t;
    }

    internal static unsafe std.chrono.jf* AddNanoseconds(std.chrono.jf* t, std.chrono.jf* _Right)
    {
        *(long*)t += *(long*)_Right;
        return t;
    }

    internal static unsafe std.lt* ContentsAllocatorConst(std.jh* t)
    {
        return (std.lt*)t;
    }

    internal static unsafe ulong ContentsAllocatorMaxSize(std.lt* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.lu* FoldersAllocatorConst(std.ji* t)
    {
        return (std.lu*)t;
    }

    internal static unsafe ulong FoldersAllocatorMaxSize(std.lu* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe ulong UShortsMaxSize(std.ig* t)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe ulong UIntsMaxSize(std.ih* t)
    {
        return 4611686018427387903UL;
    }

    /// <summary>
    /// Zeroes only the first 8 bytes of the union.
    /// </summary>
    internal static unsafe std.lj._Bxty* ResetWideStorageUnion(std.lj._Bxty* t)
    {
        *(long*)t = 0L;
        return t;
    }

    internal static unsafe std.lk._Bxty* ResetNarrowStorageUnion(std.lk._Bxty* t)
    {
        *(long*)t = 0L;
        return t;
    }

    internal static unsafe std.lt* ContentsVectorAllocatorConst(std.mx* t)
    {
        return (std.lt*)t;
    }

    internal static unsafe std.lu* FoldersVectorAllocatorConst(std.my* t)
    {
        return (std.lu*)t;
    }

    internal static unsafe ulong UShortsAllocatorMaxSize(std.mc* allocator)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe ushort* AllocateUShorts(std.mc* t, ulong _Count)
    {
        bool flag = _Count > 9223372036854775807UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 2UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (ushort*)result;
    }

    internal static unsafe ulong UIntsAllocatorMaxSize(std.mf* allocator)
    {
        return 4611686018427387903UL;
    }

    internal static unsafe uint* AllocateUInts(std.mf* t, ulong _Count)
    {
        bool flag = _Count > 4611686018427387903UL;
        if (flag)
        {
            Module1.ddp();
        }
        ulong num = _Count * 4UL;
        bool flag2 = num >= 4096UL;
        void* result;
        if (flag2)
        {
            result = Module1.elt(num);
        }
        else
        {
            bool flag3 = num != 0UL;
            if (flag3)
            {
                result = Module1.@new(num);
            }
            else
            {
                result = null;
            }
        }
        return (uint*)result;
    }

    /// <summary>
    /// Copies *factor into the float at offset 0 of t.
    /// </summary>
    internal static unsafe std.pb* ConstructKeyEqual(std.pb* t, std._Zero_then_variadic_args_t __unnamed000, float* factor)
    {
        *(float*)t = *factor;
        return t;
    }

    internal static unsafe void SwapSignedByteBuffers(sbyte** _Left, sbyte** _Right)
    {
        sbyte* ptr = (sbyte*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void SwapByteBuffers(byte** _Left, byte** _Right)
    {
        byte* ptr = (byte*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void SwapUShortBuffers(ushort** _Left, ushort** _Right)
    {
        ushort* ptr = (ushort*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe void SwapUIntBuffers(uint** _Left, uint** _Right)
    {
        uint* ptr = (uint*)(*(long*)_Left);
        *(long*)_Left = *(long*)_Right;
        *(long*)_Right = (long)ptr;
    }

    internal static unsafe std.nb* ConstructHashNodeAllocator(std.nb* t, std.lw* hasher)
    {
        return t;
    }

    internal static unsafe std._Generic_error_category* GetGenericCategoryInstance(std._Generic_error_category* _Val)
    {
        return _Val;
    }

    internal static unsafe std._System_error_category* GetSystemCategoryInstance(std._System_error_category* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the facet address in the holder's first 8 bytes; ReleaseFacet hands it back later and
    /// zeroes the holder.
    /// </summary>
    internal static unsafe std.oo* InitFacetHolder(std.oo* t, std._Facet_base* _Ptr)
    {
        *(long*)t = (long)_Ptr;
        return t;
    }

    internal static unsafe int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// One identity overload for each argument type.
    /// </summary>
    internal static unsafe a.ca* ForwardArgument(a.ca* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cb* ForwardArgument(a.cb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cc* ForwardArgument(a.cc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cd* ForwardArgument(a.cd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.ce* ForwardArgument(a.ce* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cf* ForwardArgument(a.cf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cg* ForwardArgument(a.cg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.ch* ForwardArgument(a.ch* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.ci* ForwardArgument(a.ci* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cj* ForwardArgument(a.cj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.ck* ForwardArgument(a.ck* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cl* ForwardArgument(a.cl* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cm* ForwardArgument(a.cm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cn* ForwardArgument(a.cn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.co* ForwardArgument(a.co* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cp* ForwardArgument(a.cp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cq* ForwardArgument(a.cq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cr* ForwardArgument(a.cr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cs* ForwardArgument(a.cs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.ct* ForwardArgument(a.ct* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cu* ForwardArgument(a.cu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cv* ForwardArgument(a.cv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cw* ForwardArgument(a.cw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cx* ForwardArgument(a.cx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cy* ForwardArgument(a.cy* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.cz* ForwardArgument(a.cz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.da* ForwardArgument(a.da* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.db* ForwardArgument(a.db* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.dc* ForwardArgument(a.dc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.dd* ForwardArgument(a.dd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.de* ForwardArgument(a.de* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.df* ForwardArgument(a.df* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.dg* ForwardArgument(a.dg* _Arg)
    {
        return _Arg;
    }

    internal static unsafe a.dh* ForwardArgument(a.dh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* UnwrapWideStringIterator(std.fs* _It)
    {
        return (char*)(*(long*)_It);
    }

    /// <summary>
    /// Divides the byte distance between the two pointers by 2, so two pointers 10 bytes apart are
    /// 5 characters apart.
    /// </summary>
    internal static unsafe long WideDistance(char** _First, char** _Last)
    {
        return *(long*)_Last - *(long*)_First >> 1;
    }

    internal static unsafe char* OffsetWideIterator(std.dj* _It, long _Off)
    {
        return (char*)(*(long*)_It);
    }

    /// <summary>
    /// Forwards to dzu and returns its result.
    /// </summary>
    internal static unsafe std.experimental.filesystem.v1.path* AssignPath(std.experimental.filesystem.v1.path* t, std.hl* _Str)
    {
        return Module1.dzu(t, _Str);
    }

    internal static unsafe std.kj* ForwardInputStream(std.kj* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringEquals(std.hl* _Left, char* _Right)
    {
        return Module1.env((std.hl*)_Left, (char*)_Right);
    }

    internal static unsafe void VerifyByteRange(std.ff* _First, std.ff* _Last)
    {
    }

    /// <summary>
    /// Replaces the iterator's stored address with *_UIt.
    /// </summary>
    internal static unsafe void SeekByteIterator(std.ff* _It, byte** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe std.lp* ForwardListAllocator(std.lp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void* ContentsVoidPointer(SCRSDK.CrMtpContentsInfo** _It)
    {
        return (void*)_It;
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** UnwrapContentsPointer(SCRSDK.CrMtpContentsInfo*** _It)
    {
        return (SCRSDK.CrMtpContentsInfo**)(*(long*)_It);
    }

    internal static unsafe void* FoldersVoidPointer(SonyCR.CRFolderInfos** _It)
    {
        return (void*)_It;
    }

    internal static unsafe SonyCR.CRFolderInfos** UnwrapFoldersPointer(SonyCR.CRFolderInfos*** _It)
    {
        return (SonyCR.CRFolderInfos**)(*(long*)_It);
    }

    internal static unsafe std.mc* ForwardUShortsAllocator(std.mc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort** ForwardUShortPointer(ushort** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort* UnwrapUShortPointer(ushort** _It)
    {
        return (ushort*)(*(long*)_It);
    }

    internal static unsafe std.mf* ForwardUIntsAllocator(std.mf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** ForwardUIntPointer(uint** _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* UnwrapUIntPointer(uint** _It)
    {
        return (uint*)(*(long*)_It);
    }

    internal static unsafe std.ml* ForwardWideStringAllocator(std.ml* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.mn* ForwardNarrowStringAllocator(std.mn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.lq** AddressOfNodePointer(std.lq** _Val)
    {
        return _Val;
    }

    internal static unsafe void* NodePointerAsVoid(std.lq** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.lq** ForwardNodePointer(std.lq** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyNodePointer(std.lq** _Obj)
    {
    }

    internal static unsafe std.hv* AddressOfListValue(std.hv* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructListValue(std.lp* __unnamed000, std.hv* _Ptr, std.hv* t)
    {
        Module1.emo((std.hv*)_Ptr, (std.hv*)t);
    }

    /// <summary>
    /// Returns the old count and stores the new one in its place.
    /// </summary>
    internal static unsafe ulong ExchangeCount(ulong* _Val, ulong* _New_val)
    {
        ulong num = *(ulong*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return num;
    }

    internal static unsafe void ConstructNodeSlot(std.lq** _Obj, std.lq** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    internal static unsafe void DestroyMapEntryRange(std.bz** _First, std.bz** _Last)
    {
    }

    internal static unsafe std.lw* ForwardHasher(std.lw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyHashNodePointer(std.nl** _Obj)
    {
    }

    internal static unsafe std._Zero_then_variadic_args_t* ForwardVariadicTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe float* ForwardFloat(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** AddressOfWidePointer(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void* WidePointerAsVoid(char** _It)
    {
        return (void*)_It;
    }

    internal static unsafe char** ForwardWidePointer(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** MoveWidePointer(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ml* ForwardWideValueAllocator(std.ml* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** AddressOfSignedBytePointer(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void* SignedBytePointerAsVoid(sbyte** _It)
    {
        return (void*)_It;
    }

    internal static unsafe sbyte** ForwardSignedBytePointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** MoveSignedBytePointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.lq** MoveNodePointer(std.lq** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyHashIteratorRange(std.fr** _First, std.fr** _Last)
    {
    }

    internal static unsafe std.nl** AddressOfHashNodePointer(std.nl** _Val)
    {
        return _Val;
    }

    internal static unsafe void* HashNodePointerAsVoid(std.nl** _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.nl** ForwardHashNodePointer(std.nl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.lq* ExchangeNodeWithVoid(std.lq** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (std.lq*)num;
    }

    /// <summary>
    /// Returns the old facet pointer and stores the value read from *_New_val.
    /// </summary>
    internal static unsafe std._Facet_base* ExchangeFacet(std._Facet_base** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (std._Facet_base*)num;
    }

    internal static unsafe long* ToLongPointer(std.pd* _Source)
    {
        return (long*)_Source;
    }

    internal static unsafe long* ToLongPointerConst(std.pd* _Source)
    {
        return (long*)_Source;
    }

    /// <summary>
    /// Reinterprets the bits, so values of 2^63 and above come back negative.
    /// </summary>
    internal static unsafe long ToLong(ulong* _Source)
    {
        return (long)(*_Source);
    }

    internal static unsafe byte* UnfancyBytes(byte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe char* ToWidePointer(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Checked against ulong.MaxValue / 4 before scaling by 4 bytes per element.
    /// </summary>
    internal static ulong UIntByteCount(ulong _Count)
    {
        bool flag = _Count > 4611686018427387903UL;
        if (flag)
        {
            Module1.ddp();
        }
        return _Count * 4UL;
    }

    /// <summary>
    /// Returns false as soon as the sizes differ, so egu only runs for equal lengths. Two empty
    /// sequences reach egu with a count of 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SequenceEquals(char* _Left, ulong _Left_size, char* _Right, ulong _Right_size)
    {
        return _Left_size == _Right_size && Module1.egu(_Left, _Right, _Left_size) == 0;
    }

    internal static unsafe char* PassWideString(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The uint key sits at offset 0 of the entry.
    /// </summary>
    internal static unsafe uint* MapEntryKey(std.bz* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe void DestroyScopeGuard(std.ph* t)
    {
    }

    internal static unsafe void DestroyRangeGuard(std.pi* t)
    {
    }

    internal static unsafe void DestroyTidyGuard(std.pj* t)
    {
    }

    internal static unsafe void DestroyAllocGuard(std.pk* t)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListIteratorsDiffer(std.fl* t, std.fl* _Right)
    {
        return *(long*)t != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListIteratorsEqual(std.fl* t, std.fl* _Right)
    {
        return *(long*)t == *(long*)_Right;
    }

    /// <summary>
    /// The node's value starts 16 bytes after the node address, so a node at 0x1000 yields its
    /// value at 0x1010.
    /// </summary>
    internal static unsafe std.hv* ListIteratorValue(std.fl* t)
    {
        return (std.hv*)(*(long*)t + 16L);
    }

    internal static unsafe void SeekByteCursor(std.im* t, byte* _It)
    {
        *(long*)t = (long)_It;
    }

    internal static unsafe long GetNanosecondCount(std.chrono.jf* t)
    {
        return *(long*)t;
    }

    /// <summary>
    /// Stores _Where as the new position and returns position.
    /// </summary>
    internal static unsafe std.pp* MakeHashIterator(std.jm* t, std.pp* position, std.nl* _Where)
    {
        *(long*)position = (long)_Where;
        return position;
    }

    internal static unsafe char* UnwrapWideStringCursor(std.fs* t)
    {
        return (char*)(*(long*)t);
    }

    internal static unsafe void VerifyWideOffset(std.fs* t, long _Off)
    {
    }

    internal static unsafe std.pp* InitHashPosition(std.pp* t, std.nl* node, std.nm* list)
    {
        *(long*)t = (long)node;
        return t;
    }

    internal static unsafe std.pq* InitHashCursor(std.pq* t, std.nl* node, std.nm* list)
    {
        *(long*)t = (long)node;
        return t;
    }

    /// <summary>
    /// Reads the float at offset 0 of t.
    /// </summary>
    internal static unsafe float GetMaxLoadFactor(std.ho* t)
    {
        return *(float*)t;
    }

    /// <summary>
    /// Same limit as AllocateHashNodes: ulong.MaxValue / 56.
    /// </summary>
    internal static unsafe ulong HashListMaxSize(std.jm* t)
    {
        return 329406144173384850UL;
    }

    /// <summary>
    /// The guard holds a target address in its first 8 bytes. A zero address does nothing; any
    /// other address is passed to eow.
    /// </summary>
    internal static unsafe void ReleaseClearGuard(std.ho._Clear_guard* t)
    {
        ulong num = (ulong)(*(long*)t);
        bool flag = num != 0UL;
        if (flag)
        {
            Module1.eow(num);
        }
    }

    /// <summary>
    /// Records the target address; ReleaseClearGuard acts on it later unless it has been zeroed
    /// first.
    /// </summary>
    internal static unsafe std.ho._Clear_guard* InitClearGuard(std.ho._Clear_guard* t, std.ho* _Target_)
    {
        *(long*)t = (long)_Target_;
        return t;
    }

    /// <summary>
    /// Like ListIteratorValue, the entry starts 16 bytes into the node.
    /// </summary>
    internal static unsafe std.bz* HashIteratorValue(std.fr* t)
    {
        return (std.bz*)(*(long*)t + 16L);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashConstIteratorsDiffer(std.nn* t, std.nn* _Right)
    {
        return *(long*)t != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashConstIteratorsEqual(std.nn* t, std.nn* _Right)
    {
        return *(long*)t == *(long*)_Right;
    }

    internal static unsafe std.bz* HashConstIteratorValue(std.nn* t)
    {
        return (std.bz*)(*(long*)t + 16L);
    }

    internal static unsafe ulong BucketsMaxSize(std.jl* t)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe float* MaxLoadFactorConst(std.ho* t)
    {
        return (float*)t;
    }

    internal static unsafe std.nb* HashNodeAllocatorConst(std.jm* t)
    {
        return (std.nb*)t;
    }

    internal static unsafe ulong HashNodeAllocatorMaxSize(std.nb* allocator)
    {
        return 329406144173384850UL;
    }

    internal static unsafe std.na* BucketAllocatorConst(std.mz* t)
    {
        return (std.na*)t;
    }

    internal static unsafe ulong BucketAllocatorMaxSize(std.na* allocator)
    {
        return 2305843009213693951UL;
    }

    internal static unsafe std.nb* HashNodeListAllocatorConst(std.no* t)
    {
        return (std.nb*)t;
    }

    internal static unsafe float* KeyCompareFactorConst(std.lv* t)
    {
        return (float*)t;
    }

    internal static unsafe void DestroyHashListHead(std.nm* t)
    {
    }

    internal static unsafe std.na* ConstructBucketAllocator(std.na* t, std.lw* hasher)
    {
        return t;
    }

    internal static unsafe sbyte** ForwardSignedByteSlot(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe byte** ForwardByteSlot(byte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort** ForwardUShortSlot(ushort** _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** ForwardUIntSlot(uint** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the facet pointer read from *facet into the holder's first 8 bytes.
    /// </summary>
    internal static unsafe std.ot* ConstructFacetHolder(std.ot* t, std._Zero_then_variadic_args_t __unnamed000, std._Facet_base** facet)
    {
        *(long*)t = (long)(*(ulong*)facet);
        return t;
    }

    internal static unsafe void VerifyWideStringRange(std.fs* _First, std.fs* _Last)
    {
    }

    internal static unsafe void SeekWideIterator(std.dj* _It, char** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Multiplies by 1,000,000, so 5 ms becomes 5,000,000 ns. Inputs beyond about 9.2 trillion ms
    /// overflow long.
    /// </summary>
    internal static unsafe std.chrono.jf* MillisecondsToNanoseconds(std.chrono.jf* t, std.chrono.hr* _Dur)
    {
        *(long*)t = *(long*)_Dur * 1000000L;
        return t;
    }

    internal static unsafe double GetDoubleSeconds(std.chrono.nv* t)
    {
        return *(double*)t;
    }

    /// <summary>
    /// Multiplies by 1,000,000,000, so counts above 9,223,372,036 seconds overflow long.
    /// </summary>
    internal static unsafe std.chrono.jf* SecondsToNanoseconds(std.chrono.jf* t, std.chrono.hq* _Dur)
    {
        *(long*)t = *(long*)_Dur * 1000000000L;
        return t;
    }

    internal static unsafe byte* UnwrapBytePointer(byte** _Val)
    {
        return (byte*)(*(long*)_Val);
    }

    internal static unsafe byte** MoveByteSlot(byte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.lq* SwapOutNodePointer(std.lq** _Val, std.lq** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (std.lq*)num;
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** ForwardContentsSlot(SCRSDK.CrMtpContentsInfo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** UnwrapContentsSlot(SCRSDK.CrMtpContentsInfo*** _Val)
    {
        return (SCRSDK.CrMtpContentsInfo**)(*(long*)_Val);
    }

    internal static unsafe SonyCR.CRFolderInfos** ForwardFoldersSlot(SonyCR.CRFolderInfos** _Arg)
    {
        return _Arg;
    }

    internal static unsafe SonyCR.CRFolderInfos** UnwrapFoldersSlot(SonyCR.CRFolderInfos*** _Val)
    {
        return (SonyCR.CRFolderInfos**)(*(long*)_Val);
    }

    internal static unsafe ushort* UnfancyUShorts(ushort* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe ushort* UnwrapUShortSlot(ushort** _Val)
    {
        return (ushort*)(*(long*)_Val);
    }

    internal static unsafe uint* UnfancyUInts(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe uint* UnwrapUIntSlot(uint** _Val)
    {
        return (uint*)(*(long*)_Val);
    }

    internal static unsafe void* ListValueAsVoid(std.hv* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.hv* ForwardListValue(std.hv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.lq** ForwardNodeSlot(std.lq** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bz* ForwardMapEntry(std.bz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* MapEntryKeyPointer(std.bz* _Val)
    {
        return (uint*)_Val;
    }

    internal static unsafe std.bz* AddressOfMapEntry(std.bz* _Val)
    {
        return _Val;
    }

    internal static unsafe std.fr* ForwardHashIterator(std.fr* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.nl* ExchangeHashNode(std.nl** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (std.nl*)num;
    }

    internal static unsafe byte* UnfancyBytePointer(byte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructHashNodeSlot(std.nl** _Obj, std.nl** t)
    {
        *(long*)_Obj = *(long*)t;
    }

    internal static unsafe std.nm* AddressOfHashListHead(std.nm* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Compares the two keys as ints, which gives the same answer as comparing them as uints; t is
    /// not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeysDiffer(std.lv* t, uint* _Keyval1, uint* _Keyval2)
    {
        return *((int*)_Keyval1) != *(int*)_Keyval2;
    }

    internal static unsafe long GetMillisecondCount(std.chrono.hr* t)
    {
        return *(long*)t;
    }

    /// <summary>
    /// Subtracts the raw count of _Right from t and returns t.
    /// </summary>
    internal static unsafe std.chrono.jf* SubtractNanoseconds(std.chrono.jf* t, std.chrono.jf* _Right)
    {
        *(long*)t -= *(long*)_Right;
        return t;
    }

    internal static unsafe std.pu* GetHasherBase(std.oh* t)
    {
        return (std.pu*)t;
    }

    internal static unsafe std.pv* GetKeyEqualBase(std.pb* t)
    {
        return (std.pv*)t;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KeysEqual(std.pv* t, uint* _Left, uint* _Right)
    {
        return *((int*)_Left) == *(int*)_Right;
    }

    internal static unsafe void SeekWideCursor(std.fs* t, char* _It)
    {
        *(long*)t = (long)_It;
    }

    internal static unsafe std._Facet_base** ForwardFacetSlot(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.chrono.jf* CopyNanoseconds(std.chrono.jf* t, std.chrono.jf* _Dur)
    {
        *(long*)t = *(long*)_Dur;
        return t;
    }

    /// <summary>
    /// Integer division truncates toward zero: 1,999,999,999 ns becomes 1 s, and -1,500,000,000 ns
    /// becomes -1 s.
    /// </summary>
    internal static unsafe std.chrono.hq* NanosecondsToSeconds(std.chrono.hq* t, std.chrono.jf* _Dur)
    {
        *(long*)t = *(long*)_Dur / 1000000000L;
        return t;
    }

    /// <summary>
    /// True only for 0 through 255; the first argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsByteInRange(byte** __unnamed000, int* _Val)
    {
        int num = *_Val;
        int num2;
        bool flag = 0 <= num && num <= 255;
        if (flag)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return num2 != 0;
    }

    internal static unsafe SCRSDK.CrMtpContentsInfo** ForwardContentsValue(SCRSDK.CrMtpContentsInfo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructContentsValue(std.lt* __unnamed000, SCRSDK.CrMtpContentsInfo** _Ptr, SCRSDK.CrMtpContentsInfo** t)
    {
        *(long*)_Ptr = *(long*)t;
    }

    internal static unsafe SonyCR.CRFolderInfos** ForwardFoldersValue(SonyCR.CRFolderInfos** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructFoldersValue(std.lu* __unnamed000, SonyCR.CRFolderInfos** _Ptr, SonyCR.CRFolderInfos** t)
    {
        *(long*)_Ptr = *(long*)t;
    }

    internal static unsafe ushort* ForwardUShort(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructUShort(std.mc* __unnamed000, ushort* _Ptr, ushort* t)
    {
        *_Ptr = *t;
    }

    internal static unsafe uint* ForwardUInt(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructUInt(std.mf* __unnamed000, uint* _Ptr, uint* t)
    {
        *(int*)_Ptr = *(int*)t;
    }

    internal static unsafe std.pp* ForwardHashPosition(std.pp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bool* ForwardBool(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards to esr with the destination and source entries; the allocator argument is ignored.
    /// </summary>
    internal static unsafe void ConstructMapEntry(std.nb* __unnamed000, std.bz* _Ptr, std.bz* t)
    {
        Module1.esr((std.bz*)_Ptr, (std.bz*)t);
    }

    internal static unsafe std.fr* AddressOfHashIterator(std.fr* _Val)
    {
        return _Val;
    }

    internal static unsafe void* HashIteratorAsVoid(std.fr* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.nl** ForwardHashNodeSlot(std.nl** _Arg)
    {
        return _Arg;
    }

    internal static unsafe double GetDoubleNanoseconds(std.chrono.nz* t)
    {
        return *(double*)t;
    }

    /// <summary>
    /// Multiplies by 100, so 15 units become 1500 nanoseconds.
    /// </summary>
    internal static unsafe std.chrono.jf* HundredNanoToNanoseconds(std.chrono.jf* t, std.chrono.jg* _Dur)
    {
        *(long*)t = *(long*)_Dur * 100L;
        return t;
    }

    internal static unsafe std._Unused_parameter* ConstructUnusedParameter(std._Unused_parameter* t, std.fm* source)
    {
        return t;
    }

    /// <summary>
    /// Same 0 through 255 test as IsByteInRange; the tag arguments are ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCharCodeInRange(int* _Val, std.fk __unnamed001, std.fm __unnamed002, std._Unused_parameter __unnamed003, std.fk __unnamed004)
    {
        int num = *_Val;
        int num2;
        bool flag = 0 <= num && num <= 255;
        if (flag)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return num2 != 0;
    }

    internal static unsafe void* UShortAsVoid(ushort* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* UIntAsVoid(uint* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* MapEntryAsVoid(std.bz* _It)
    {
        return (void*)_It;
    }

    /// <summary>
    /// Multiplies by 1e9 as a double, so 0.25 becomes 250,000,000.
    /// </summary>
    internal static unsafe std.chrono.nz* SecondsToDoubleNanoseconds(std.chrono.nz* t, std.chrono.nv* _Dur)
    {
        *(double*)t = *(double*)_Dur * 1000000000.0;
        return t;
    }

    /// <summary>
    /// Converts the long count to double; values beyond 2^53 may lose their lowest digits.
    /// </summary>
    internal static unsafe std.chrono.nz* NanosecondsToDouble(std.chrono.nz* t, std.chrono.jf* _Dur)
    {
        *(double*)t = (double)(*(long*)_Dur);
        return t;
    }

    internal static unsafe std.chrono.nz* InitDoubleNanoseconds(std.chrono.nz* t, double* _Val)
    {
        *(double*)t = *_Val;
        return t;
    }

    /// <summary>
    /// Placement overload: it returns _Where and allocates nothing. The tag type only picks the
    /// overload.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, p.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Swaps the arguments so env always receives the std.hl first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringEquals(char* _Left, std.hl* _Right)
    {
        return Module1.env((std.hl*)_Right, (char*)_Left);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, o.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Zeroes the stored node address and returns t.
    /// </summary>
    internal static unsafe std.pq* ResetHashCursor(std.pq* t)
    {
        *(long*)t = 0L;
        return t;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashCursorsDiffer(std.pq* t, std.pq* _Right)
    {
        return *(long*)t != *(long*)_Right;
    }

    /// <summary>
    /// The entry starts 16 bytes after the node address.
    /// </summary>
    internal static unsafe std.bz* HashCursorValue(std.pq* t)
    {
        return (std.bz*)(*(long*)t + 16L);
    }

    internal static unsafe std.nn* ResetHashConstIterator(std.nn* t)
    {
        *(long*)t = 0L;
        return t;
    }

    internal static unsafe std.bz* ForwardMapEntryValue(std.bz* _Val)
    {
        return _Val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HashCursorsEqual(std.pq* t, std.pq* _Right)
    {
        return *(long*)t == *(long*)_Right;
    }

    internal static unsafe std.bz* HashCursorValueConst(std.pq* t)
    {
        return (std.bz*)(*(long*)t + 16L);
    }

    internal static unsafe std.pq* HashListCursorBegin(std.jm* t, std.pq* position)
    {
        *(long*)position = *(long*)t;
        return position;
    }

    internal static unsafe std.bz* MoveMapEntry(std.bz* _Val)
    {
        return _Val;
    }

    internal static unsafe std.pq* MakeHashCursor(std.jm* t, std.pq* position, std.nl* _Where)
    {
        *(long*)position = (long)_Where;
        return position;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Rounds half away from zero to figure decimal places by working on the magnitude and
    /// restoring the sign at the end. For -1.25 with figure 1: 1.25 * 10 + 0.5 = 13.0, which
    /// truncates to 13, and 13 / 10 = 1.3, which becomes -1.3. The scaled value has to fit in int
    /// for the cast.
    /// </summary>
    internal static double RoundToDigits(double value, int figure)
    {
        bool flag = value < 0.0;
        bool flag2 = flag;
        if (flag2)
        {
            value = -value;
        }
        // A figure of 0 gives a scale of 1, so the result is rounded to a whole number.
        double num = Math.Pow(10.0, (double)figure);
        value = (double)((int)(num * value + 0.5)) / num;
        bool flag3 = flag;
        if (flag3)
        {
            value = -value;
        }
        return value;
    }

    /// <summary>
    /// 0x12345678 gives 0x1234.
    /// </summary>
    internal static ushort HighWord(uint dword)
    {
        return (ushort)(dword >> 16);
    }

    /// <summary>
    /// 0x12345678 gives 0x5678.
    /// </summary>
    internal static ushort LowWord(uint dword)
    {
        return (ushort)(dword & 65535U);
    }

    /// <summary>
    /// Address = begin pointer in t's first 8 bytes plus _Pos, with no bounds check.
    /// </summary>
    internal static unsafe sbyte* SignedByteAt(std.jn* t, ulong _Pos)
    {
        return (sbyte*)((long)*(ulong*)t + (long)_Pos);
    }

    internal static double Power(double _Left, int _Right)
    {
        return Math.Pow(_Left, (double)_Right);
    }

    internal static unsafe std.ly* ForwardSignedBytesAllocator(std.ly* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the old buffer pointer and stores the one read from *_New_val.
    /// </summary>
    internal static unsafe sbyte* ExchangeSignedBytes(sbyte** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (sbyte*)num;
    }

    internal static unsafe std.ma* ForwardBytesAllocator(std.ma* _Arg)
    {
        return _Arg;
    }

    internal static unsafe byte* ExchangeBytes(byte** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (byte*)num;
    }

    internal static unsafe std.mc* ForwardUShortsStorageAllocator(std.mc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort* ExchangeUShorts(ushort** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (ushort*)num;
    }

    internal static unsafe std.mf* ForwardUIntsStorageAllocator(std.mf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ExchangeUInts(uint** _Val, void** _New_val)
    {
        long num = (long)(*(ulong*)_Val);
        *(long*)_Val = *(long*)_New_val;
        return (uint*)num;
    }

    [SpecialName]
    internal static unsafe std.ly* AssignSignedBytesAllocator(std.ly* t, std.ly* other)
    {
        return t;
    }

    [SpecialName]
    internal static unsafe std.ma* AssignBytesAllocator(std.ma* t, std.ma* other)
    {
        return t;
    }

    /// <summary>
    /// A zero address in the guard does nothing; anything else is passed to dsz.
    /// </summary>
    internal static unsafe void ReleaseBytesGuard(std.tt* t)
    {
        ulong num = (ulong)(*(long*)t);
        bool flag = num != 0UL;
        if (flag)
        {
            Module1.dsz((std.jo*)num);
        }
    }

    internal static unsafe void ReleaseSignedBytesGuard(std.tu* t)
    {
        ulong num = (ulong)(*(long*)t);
        bool flag = num != 0UL;
        if (flag)
        {
            Module1.dsv((std.jn*)num);
        }
    }

    /// <summary>
    /// Capacities above long.MaxValue are routed to ewz before exa is called. ReserveBytes follows
    /// the same shape with exc and exd.
    /// </summary>
    internal static unsafe void ReserveSignedBytes(std.jn* t, ulong _Newcapacity)
    {
        bool flag = _Newcapacity > 9223372036854775807UL;
        if (flag)
        {
            Module1.ewz();
        }
        Module1.exa((std.jn*)t, _Newcapacity);
    }

    internal static unsafe void ReserveBytes(std.jo* t, ulong _Newcapacity)
    {
        bool flag = _Newcapacity > 9223372036854775807UL;
        if (flag)
        {
            Module1.exc();
        }
        Module1.exd((std.jo*)t, _Newcapacity);
    }

    internal static unsafe ulong SignedBytesMaxSize(std.jn* t)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe ulong BytesMaxSize(std.jo* t)
    {
        return 9223372036854775807UL;
    }

    internal static unsafe std.ly* SignedBytesAllocatorConst(std.jn* t)
    {
        return (std.ly*)t;
    }

    internal static unsafe ulong SignedBytesAllocatorMaxSize(std.ly* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe sbyte* AllocateSignedBytes(std.ly* t, ulong _Count)
    {
        bool flag = _Count >= 4096UL;
        void* result;
        if (flag)
        {
            result = Module1.elt(_Count);
        }
        else
        {
            bool flag2 = _Count != 0UL;
            if (flag2)
            {
                result = Module1.@new(_Count);
            }
            else
            {
                result = null;
            }
        }
        return (sbyte*)result;
    }

    internal static unsafe std.ma* BytesAllocatorConst(std.jo* t)
    {
        return (std.ma*)t;
    }

    internal static unsafe ulong BytesAllocatorMaxSize(std.ma* allocator)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// Same rules as AllocateSignedBytes, returned as unsigned bytes.
    /// </summary>
    internal static unsafe byte* AllocateByteArray(std.ma* t, ulong _Count)
    {
        bool flag = _Count >= 4096UL;
        void* result;
        if (flag)
        {
            result = Module1.elt(_Count);
        }
        else
        {
            bool flag2 = _Count != 0UL;
            if (flag2)
            {
                result = Module1.@new(_Count);
            }
            else
            {
                result = null;
            }
        }
        return (byte*)result;
    }

    internal static unsafe std.ly* SignedBytesStorageAllocatorConst(std.nd* t)
    {
        return (std.ly*)t;
    }

    internal static unsafe std.ma* BytesStorageAllocatorConst(std.ne* t)
    {
        return (std.ma*)t;
    }

    internal static unsafe std.ly* MoveSignedBytesAllocator(std.ly* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** PassSignedByteSlot(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ly* PassSignedBytesAllocator(std.ly* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ma* MoveBytesAllocator(std.ma* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ma* PassBytesAllocator(std.ma* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort** MoveUShortSlot(ushort** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.mc* MoveUShortsAllocator(std.mc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** MoveUIntSlot(uint** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.mf* MoveUIntsAllocator(std.mf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyStringGuard(std.tx* t)
    {
    }

    internal static unsafe void DestroyBufferGuard(std.ty* t)
    {
    }

    internal static unsafe sbyte* UnfancySignedBytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe sbyte* UnwrapSignedBytePointer(sbyte** _Val)
    {
        return (sbyte*)(*(long*)_Val);
    }

    internal static unsafe void* SignedBytesAsVoid(sbyte* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* BytesAsVoid(byte* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, h.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Always runs dil. Only when bit 0 of flags is set does it also release the 1128-byte
    /// CameraDevice, and t comes back either way.
    /// </summary>
    internal static unsafe void* DeleteCameraDevice(SonyCR.CameraDevice* t, uint flags)
    {
        Module1.dil(t);
        bool flag = (flags & 1U) != 0U;
        if (flag)
        {
            Module1.delete((void*)t, 1128UL);
        }
        return (void*)t;
    }

    /// <summary>
    /// Replaces the target of the handle kept in holder. A normal GCHandle keeps the Camera
    /// reachable until the target changes or the handle is freed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe msclr.jk* SetCameraTarget(msclr.jk* holder, SonyCR.Camera t)
    {
        nint handle = new IntPtr(*(long*)holder);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)handle;
        gchandle.Target = t;
        return holder;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, q.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// A null target comes back as null, while a target that is not a Camera makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SonyCR.Camera GetCameraTarget(msclr.jk* t)
    {
        nint handle = new IntPtr(*(long*)t);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)handle;
        return (SonyCR.Camera)gchandle.Target;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, n.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Carries both exceptions: the one that made loading fail and the one raised while cleaning up
    /// after it.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new ModuleRuntime.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Throws ModuleLoadException with the given message; the overload below also attaches the
    /// inner exception.
    /// </summary>
    internal static void ThrowLoadFailure(string errorMessage)
    {
        throw new ModuleRuntime.ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadFailure(string errorMessage, Exception innerException)
    {
        throw new ModuleRuntime.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to the shared ModuleUninitializer; RegisterUnloadEvents uses it to hook
    /// OnDomainUnload.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        ModuleRuntime.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false when __scrt_native_dllmain_reason is 0 or 1, and true for every other value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint num = __scrt_native_dllmain_reason;
        uint num2 = num;
        bool result;
        if (num2 == 0U || num2 == 1U)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }

    [SecuritySafeCritical]
    internal static unsafe int ReleaseCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Returns true in two cases. The first is when ezq() returns true while cyy is false.
    /// Otherwise it is when ezr() returns true while cze is false and the native startup state is
    /// still uninitialized. RunExitCallback clears cyy and cze, which lets either test pass again.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupInProgress()
    {
        bool flag = Module1.ezq() && !Module1.cyy;
        bool result;
        if (flag)
        {
            result = true;
        }
        else
        {
            bool flag2 = Module1.ezr() && !Module1.cze && Module1.__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
            result = flag2;
        }
        return result;
    }

    /// <summary>
    /// Reports cyw as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsReadyFlagSet()
    {
        return Module1.cyw;
    }

    /// <summary>
    /// Each Reset method restores a single field; none of them touches cyz or the native startup
    /// flags.
    /// </summary>
    internal static void ResetCallbackCount()
    {
        Module1.callbackCount = 0;
    }

    internal static void ResetInitState()
    {
        Module1.startupFlag = 0;
    }

    internal static void ClearExitRequested()
    {
        Module1.exitRequested = false;
    }

    internal static void ResetUnloadProgress()
    {
        Module1.unloadProgress = ModuleRuntime.Progress.NotStarted;
    }

    internal static void ResetInitProgress()
    {
        Module1.initProgress = ModuleRuntime.Progress.NotStarted;
    }

    internal static void ResetShutdownProgress()
    {
        Module1.shutdownProgress = ModuleRuntime.Progress.NotStarted;
    }

    internal static void ResetLoadProgress()
    {
        Module1.loadProgress = ModuleRuntime.Progress.NotStarted;
    }

    /// <summary>
    /// Stores the appdomain message first, so if ezu throws, whatever reports through GetLoadError
    /// shows that message.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void FailAppDomainInit(ModuleRuntime.LanguageSupport* t)
    {
        Module1.SetLoadError((ub*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.ezu();
    }

    /// <summary>
    /// The message is set before registration for the same reason. The registered handler is
    /// OnDomainUnload.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(ModuleRuntime.LanguageSupport* t)
    {
        Module1.SetLoadError((ub*)t, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterUninitializer(new EventHandler(Module1.OnDomainUnload));
    }

    /// <summary>
    /// Runs _app_exit_callback; both OnDomainUnload and ReleaseLoadReference call this before their
    /// last-reference check.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        Module1._app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback and clears cyy. If czb is set, it calls _cexit, marks native startup
    /// uninitialized and clears czb. It clears cze in every case and always returns 0.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int RunExitCallback(void* cookie)
    {
        Module1._exit_callback();
        Module1.cyy = false;
        bool flag = Module1.czb;
        if (flag)
        {
            Module1._cexit();
            Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            Module1.czb = false;
        }
        Module1.cze = false;
        return 0;
    }

    /// <summary>
    /// Acts only when callbackCount is nonzero and this call is the one that swaps startupFlag from
    /// 0 to 1. It then decrements cyz, runs the app exit callback, and calls fal if that decrement
    /// reached zero.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    internal static void OnDomainUnload(object sender, EventArgs e)
    {
        // callbackCount is tested first, so when it is zero startupFlag stays unchanged and a
        // later call can still win the swap.
        bool flag = Module1.callbackCount != 0 && Interlocked.Exchange(ref Module1.startupFlag, 1) == 0;
        if (flag)
        {
            // The decrement is taken before the callback runs, so the zero check reflects this
            // call's own release.
            bool flag2 = Interlocked.Decrement(ref Module1.cyz) == 0;
            Module1.RunAppExitCallback();
            bool flag3 = flag2;
            if (flag3)
            {
                Module1.fal();
            }
        }
    }

    /// <summary>
    /// Undoes the reference that LoadManagedModule took: it decrements cyz, runs the app exit
    /// callback, and calls fal on the last reference. A failure during this cleanup becomes a
    /// nested load exception carrying both errors.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void ReleaseLoadReference(ModuleRuntime.LanguageSupport* t, Exception innerException)
    {
        try
        {
            bool flag = Interlocked.Decrement(ref Module1.cyz) == 0;
            Module1.RunAppExitCallback();
            bool flag2 = flag;
            if (flag2)
            {
                Module1.fal();
            }
        }
        catch (Exception ex)
        {
            Module1.ThrowNestedLoadFailure(innerException, ex);
        }
    }

    /// <summary>
    /// Allocates the GCHandle slot that SetLoadError and GetLoadError use. DestroyLanguageSupport
    /// frees it again.
    /// </summary>
    [SecurityCritical]
    internal static unsafe ModuleRuntime.LanguageSupport* ConstructLanguageSupport(ModuleRuntime.LanguageSupport* t)
    {
        Module1.AllocHandle((ub*)t);
        return t;
    }

    [SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(ModuleRuntime.LanguageSupport* t)
    {
        Module1.FreeHandle((ub*)t);
    }

    /// <summary>
    /// Sets a default failure message, takes a reference on cyz, then runs fai. On any exception it
    /// releases that reference only if it was actually taken, then rethrows as ModuleLoadException
    /// with the latest stored message.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void LoadManagedModule(ModuleRuntime.LanguageSupport* t)
    {
        bool flag = false;
        // Prepares the constrained region so the finally block below can run without being
        // interrupted by a thread abort.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.SetLoadError((ub*)t, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try exists so that the increment and the flag update sit in a finally,
            // where an asynchronous abort cannot separate them.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref Module1.cyz);
                flag = true;
            }
            // Any message that fai stores through SetLoadError replaces the default one, and that
            // stored message is the one reported if something fails.
            Module1.fai(t);
        }
        catch (Exception exception)
        {
            // Without this check, a failure before the increment would decrement cyz for a
            // reference that was never taken.
            if (flag)
            {
                Module1.ReleaseLoadReference(t, exception);
            }

            // GetLoadError reads the message at this moment, so the most recent SetLoadError call
            // decides the text.
            Module1.ThrowLoadFailure(Module1.GetLoadError((ub*)t), exception);
        }
    }

    /// <summary>
    /// The slot holds a GCHandle whose target is the current message string.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetLoadError(ub* t)
    {
        nint num = new IntPtr(*(long*)t);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)num;
        return (string)gchandle.Target;
    }

    /// <summary>
    /// Replaces the handle's target with t and returns holder; the slot has to have come from
    /// AllocHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe ub* SetLoadError(ub* holder, string t)
    {
        nint num = new IntPtr(*(long*)holder);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)num;
        gchandle.Target = t;
        return holder;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the stored value is no longer a live handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeHandle(ub* t)
    {
        nint num = new IntPtr(*(long*)t);
        System.Runtime.InteropServices.GCHandle gchandle = (System.Runtime.InteropServices.GCHandle)num;
        gchandle.Free();
        *(long*)t = 0L;
    }

    /// <summary>
    /// Like AllocCameraHandle: it creates a normal handle with a null target and stores its IntPtr
    /// in the first 8 bytes of t.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ub* AllocHandle(ub* t)
    {
        nint handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)t = (long)handle.ToPointer();
        return t;
    }

    /// <summary>
    /// Frees the whole dbd chain. The first 8 bytes of each node hold the next node, so the head
    /// moves on before faw runs and the 16 bytes are released. The loop ends with dbd null; an
    /// empty chain does nothing, and t is not read.
    /// </summary>
    internal static unsafe void FreeFacetRegistrations(std._Fac_tidy_reg_t* t)
    {
        bool flag = Module1.dbd != null;
        if (flag)
        {
            do
            {
                std._Fac_node* ptr = Module1.dbd;
                // Advancing the head before the free keeps dbd from ever pointing at released
                // memory.
                Module1.dbd = (std._Fac_node*)(*(long*)Module1.dbd);
                Module1.faw(ptr);
                Module1.delete((void*)ptr, 16UL);
            }
            while (Module1.dbd != null);
        }
    }

    /// <summary>
    /// Always runs faw; bit 0 of flags decides whether the 16-byte node is also freed.
    /// </summary>
    internal static unsafe void* DeleteFacetNode(std._Fac_node* t, uint flags)
    {
        Module1.faw((std._Fac_node*)t);
        bool flag = (flags & 1U) != 0U;
        if (flag)
        {
            Module1.delete((void*)t, 16UL);
        }
        return (void*)t;
    }

    /// <summary>
    /// Registers fba with _atexit_m.
    /// </summary>
    internal static unsafe void RegisterAtExit()
    {
        Module1._atexit_m((delegate*<void>)&Module1.fba);
    }

    /// <summary>
    /// Widens the int count to ulong and forwards to the overload that takes a ulong count.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        Module1.__ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the GCHandle itself boxed as a ValueType, not its target, or null when managedHandle
    /// is null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ValueType GetFiberValue()
    {
        bool flag = Module1.managedHandle != null;
        ValueType result;
        if (flag)
        {
            IntPtr handlePtr = new IntPtr(Module1.managedHandle);
            // GCHandle.FromIntPtr rebuilds the handle from its raw value; the target object is not
            // looked up here.
            result = (ValueType)GCHandle.FromIntPtr(handlePtr);
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Clears managedHandle before passing the value to fbf, so GetFiberValue returns null for the
    /// old raw value.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void SetFiberValue(object value)
    {
        Module1.managedHandle = null;
        Module1.fbf(value);
    }

    /// <summary>
    /// True whenever fbg() returns any non-null object.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsFiberSet()
    {
        return Module1.fbg() != null;
    }

    /// <summary>
    /// If no object is installed yet, it installs a fresh one and restarts the depth at 0. The
    /// first call therefore leaves the depth at 1, and each further call adds 1.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void IncrementLockDepth()
    {
        bool flag = !Module1.IsFiberSet();
        if (flag)
        {
            Module1.SetFiberValue(new object());
            Module1.lockDepth = 0;
        }
        Module1.lockDepth++;
    }

    /// <summary>
    /// Two increments followed by two decrements reach zero on the second decrement, and fbh is
    /// called there.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementLockDepth()
    {
        Module1.lockDepth--;
        bool flag = Module1.lockDepth == 0;
        if (flag)
        {
            Module1.fbh();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException on null, so this needs fbg() to return an object.
    /// TryEnterFiberLock checks that first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterFiberLock()
    {
        Monitor.Enter(Module1.fbg());
    }

    /// <summary>
    /// Has to run on the thread that entered the monitor, or Monitor.Exit throws
    /// SynchronizationLockException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitFiberLock()
    {
        Monitor.Exit(Module1.fbg());
    }

    /// <summary>
    /// Enters only when an object is installed, and returns whether it did; the result tells the
    /// caller whether TryExitFiberLock must follow.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterFiberLock()
    {
        bool result = false;
        bool flag = Module1.IsFiberSet();
        if (flag)
        {
            Module1.EnterFiberLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Exits only when an object is installed, and reports whether it did.
    /// </summary>
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool TryExitFiberLock()
    {
        bool result = false;
        bool flag = Module1.IsFiberSet();
        if (flag)
        {
            Module1.ExitFiberLock();
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Raises the depth, installing an object if none is set, then reports whether one is set.
    /// ReleaseFiberDepth is the matching decrement.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureFiberSet()
    {
        Module1.IncrementLockDepth();
        return Module1.IsFiberSet();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseFiberDepth()
    {
        Module1.DecrementLockDepth();
    }

    /// <summary>
    /// Sets up the exit table held in dbn, dbr and dbo once EnsureFiberSet reports an object. It
    /// returns 1 after setup; it returns 0 when EnsureFiberSet reports false, and then the three
    /// fields stay untouched.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        bool flag2 = Module1.EnsureFiberSet() == flag;
        if (flag2)
        {
            // 256 bytes give 32 slots of 8 bytes each. AllocHGlobal throws OutOfMemoryException
            // rather than returning zero.
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            // The encoded address goes into both dbn and dbr, so the table starts empty; readers
            // must decode it first.
            Module1.dbn = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
            Module1.dbr = Module1.dbn;
            Module1.dbo = 32UL;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        bool flag = true;
        bool flag2 = Module1.EnsureFiberSet() == flag;
        if (flag2)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(intPtr.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32UL;
        }
        // Returns 1 even when EnsureFiberSet reported false and the three table fields were left
        // unchanged.
        int result = 1;
        return result;
    }

    /// <summary>
    /// Uses the module that defines ThisModule, which is this module, so tokens resolve against its
    /// own metadata.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        return typeof(ModuleRuntime.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats methodToken's value as a metadata token of this module and resolves it through the
    /// ModuleHandle. It returns the method's native entry address as a function pointer; an invalid
    /// token makes ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The cast to int keeps only the low 32 bits, which is the full width of a metadata token.
        IntPtr intPtr = Module1.GetModuleHandle().ResolveMethodHandle((int)((nint)methodToken)).GetFunctionPointer();
        return (delegate*<void*>)intPtr.ToPointer();
    }
}

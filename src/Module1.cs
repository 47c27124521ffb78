/*
 * Binds a PROJ-based coordinate library to native code and keeps the module's start-up and
 * shutdown state. It declares P/Invoke entry points into PROJ, the C and C++ runtimes and a few
 * Windows calls, and adds small helpers that stand in for C++ standard-library allocator, string
 * and codecvt routines. It also formats and parses degree-minute-second text. Four slot types hold
 * a GCHandle value in their first eight bytes, and each has Alloc, Set, Get and Free helpers; Get
 * and Set are only valid between Alloc and Free. Loading goes through InitializeLanguageSupport,
 * which keeps a failure message, counts the domain in _domainCount and undoes that count on
 * failure; OnDomainUnload and a reference-counted shared lock cover the other end.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ModuleRuntime;
using SharpProj;

internal static partial class Module1
{
	/// <summary>
	/// Goes from 0 to 1 through Interlocked.Exchange in OnDomainUnload, so only the first unload
	/// call gets past the guard; ResetUnloadStarted puts it back to 0. FixedAddressValueType gives
	/// each of these static fields one fixed address for the life of the domain.
	/// </summary>
	[FixedAddressValueType]
	internal static int _unloadStarted;

	/// <summary>
	/// Set back to Progress.NotStarted by ResetDomainInitProgress; each Progress field below has a
	/// matching Reset method that does the same.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress _domainInitProgress;

	[FixedAddressValueType]
	internal static Progress _domainUnloadProgress;

	/// <summary>
	/// OnDomainUnload does nothing while this count is 0. ResetHandlerRegistrations sets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int _handlerRegistrations;

	/// <summary>
	/// Cleared to false by ResetHandlerRegistered.
	/// </summary>
	[FixedAddressValueType]
	internal static bool _handlerRegistered;

	[FixedAddressValueType]
	internal static Progress _unloadRegistrationProgress;

	[FixedAddressValueType]
	internal static Progress _loadFailureProgress;

	/// <summary>
	/// End of the per-domain exit list, stored as an EncodePointer result. Right after
	/// _initatexit_app_domain it equals __onexitbegin_app_domain, which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitend_app_domain;

	/// <summary>
	/// Raw IntPtr value of the GCHandle for the shared lock object, or null when there is no lock.
	/// GetStoredHandle turns it back into a GCHandle, and SetStoredLock clears it before a new
	/// handle is allocated.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* _storedHandle;

	/// <summary>
	/// Number of AddLockRef calls not yet matched by RemoveLockRef. AddLockRef resets it to 0 when
	/// it creates a new lock, and RemoveLockRef frees the lock handle when it falls back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int _lockDepth;

	/// <summary>
	/// Capacity of the per-domain exit list in entries. _initatexit_app_domain sets it to 32, which
	/// is the 256 bytes it allocates divided by eight-byte pointers.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit list, kept in encoded form, so it has to pass through
	/// DecodePointer before it is dereferenced.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_app_domain;

	/// <summary>
	/// Windows pointer encoding pair. The exit-list pointers are stored as EncodePointer results,
	/// and such a value is meaningful only after DecodePointer in the same process.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", ExactSpelling = false, CharSet = CharSet.Ansi, SetLastError = false)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", ExactSpelling = false, CharSet = CharSet.Ansi, SetLastError = false)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	[DllImport("ucrtbase.dll", EntryPoint = "_dtest", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe short _dtest(double* p0);

	/// <summary>
	/// libstdc++ entry points are bound by their mangled names. This one raises a C++ runtime_error
	/// built from the given C string and does not return normally.
	/// </summary>
	[DllImport("libstdc++.so.6", EntryPoint = "_ZSt21__throw_runtime_errorPKc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RaiseStdError(sbyte* p0);

	/// <summary>
	/// Sized array delete. p1 must be the byte count that was requested when the block was
	/// allocated with NewArray.
	/// </summary>
	[DllImport("libstdc++.so.6", EntryPoint = "_ZdaPvm", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArraySized(void* p0, ulong p1);

	[DllImport("vcruntime140.dll", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

	[DllImport("vcruntime140.dll", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[DllImport("vcruntime140.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Global operator new taking a byte count. AllocateBytes calls it directly, and
	/// AllocateAligned and the char and wide-char allocators call it for sizes below 4096 bytes.
	/// </summary>
	[DllImport("libstdc++.so.6", EntryPoint = "_Znwm", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(ulong p0);

	/// <summary>
	/// From here most declarations bind to the PROJ library by the plain name proj, with cdecl and
	/// PreserveSig. The binding turns no result into an exception, so callers must test each
	/// returned pointer or integer themselves.
	/// </summary>
	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_get_source_crs(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_crs_is_derived(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_is_deprecated(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double proj_coordinate_metadata_get_epoch(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_is_equivalent_to_with_ctx(pj_ctx* p0, PJconsts* p1, PJconsts* p2, PJ_COMPARISON_CRITERION p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_as_proj_string(pj_ctx* p0, PJconsts* p1, PJ_PROJ_STRING_TYPE p2, sbyte** p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_as_wkt(pj_ctx* p0, PJconsts* p1, PJ_WKT_TYPE p2, sbyte** p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_as_projjson(pj_ctx* p0, PJconsts* p1, sbyte** p2);

	/// <summary>
	/// All five pointer arguments after the object are outputs: the four doubles receive the bounds
	/// of the object's area of use and the sbyte** receives the area's name.
	/// </summary>
	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_get_area_of_use(pj_ctx* p0, PJconsts* p1, double* p2, double* p3, double* p4, double* p5, sbyte** p6);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_TYPE proj_get_type(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_get_name(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_clone(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_LOG_LEVEL proj_log_level(pj_ctx* p0, PJ_LOG_LEVEL p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_errno_reset(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_grid_cache_clear(pj_ctx* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_grid_cache_set_ttl(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_grid_cache_set_max_size(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_grid_cache_set_filename(pj_ctx* p0, sbyte* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_grid_cache_set_enable(pj_ctx* p0, int p1);

	[DllImport("ucrtbase.dll", EntryPoint = "_invalid_parameter_noinfo_noreturn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("libstdc++.so.6", EntryPoint = "_ZdlPvm", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_context_set_url_endpoint(pj_ctx* p0, sbyte* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_context_get_url_endpoint(pj_ctx* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_context_set_enable_network(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_context_is_network_enabled(pj_ctx* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_unit_list_destroy(PROJ_UNIT_INFO** p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PROJ_UNIT_INFO** proj_get_units_from_database(pj_ctx* p0, sbyte* p1, sbyte* p2, int p3, int* p4);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte** proj_get_codes_from_database(pj_ctx* p0, sbyte* p1, PJ_TYPE p2, int p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte** proj_get_authorities_from_database(pj_ctx* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_celestial_body_list_destroy(PROJ_CELESTIAL_BODY_INFO** p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PROJ_CELESTIAL_BODY_INFO** proj_get_celestial_body_list_from_database(pj_ctx* p0, sbyte* p1, int* p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_string_list_destroy(sbyte** p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte** proj_get_geoid_models_from_database(pj_ctx* p0, sbyte* p1, sbyte* p2, sbyte** p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_get_crs_list_parameters_destroy(PROJ_CRS_LIST_PARAMETERS* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_crs_info_list_destroy(PROJ_CRS_INFO** p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PROJ_CRS_INFO** proj_get_crs_info_list_from_database(pj_ctx* p0, sbyte* p1, PROJ_CRS_LIST_PARAMETERS* p2, int* p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PROJ_CRS_LIST_PARAMETERS* proj_get_crs_list_parameters_create();

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_concatoperation_get_step(pj_ctx* p0, PJconsts* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_concatoperation_get_step_count(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_coordoperation_create_inverse(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_get_param_count(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_get_method_info(pj_ctx* p0, PJconsts* p1, sbyte** p2, sbyte** p3, sbyte** p4);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_has_ballpark_transformation(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_is_instantiable(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double proj_coordoperation_get_accuracy(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_PROJ_INFO proj_pj_info(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_errno(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_COORD proj_trans(PJconsts* p0, PJ_DIRECTION p1, PJ_COORD p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_get_suggested_operation(pj_ctx* p0, PJ_OBJ_LIST* p1, PJ_DIRECTION p2, PJ_COORD p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_list_destroy(PJ_OBJ_LIST* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_list_get(pj_ctx* p0, PJ_OBJ_LIST* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_list_get_count(PJ_OBJ_LIST* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_cs_get_axis_count(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_COORDINATE_SYSTEM_TYPE proj_cs_get_type(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_get_sub_crs(pj_ctx* p0, PJconsts* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_cs_get_axis_info(pj_ctx* p0, PJconsts* p1, int p2, sbyte** p3, sbyte** p4, sbyte** p5, double* p6, sbyte** p7, sbyte** p8, sbyte** p9);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_get_grid_used(pj_ctx* p0, PJconsts* p1, int p2, sbyte** p3, sbyte** p4, sbyte** p5, sbyte** p6, int* p7, int* p8, int* p9);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_datum_ensemble_get_member(pj_ctx* p0, PJconsts* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_datum_ensemble_get_member_count(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_get_celestial_body_name(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_from_database(pj_ctx* p0, sbyte* p1, sbyte* p2, PJ_CATEGORY p3, int p4, sbyte** p5);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_ellipsoid_get_parameters(pj_ctx* p0, PJconsts* p1, double* p2, double* p3, int* p4, double* p5);

	[DllImport("libstdc++.so.6", EntryPoint = "_ZNSt15__exception_ptr13exception_ptrD1Ev", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

	[DllImport("libstdc++.so.6", EntryPoint = "_ZNSt15__exception_ptr13exception_ptrC1ERKS0_", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_prime_meridian_get_parameters(pj_ctx* p0, PJconsts* p1, double* p2, double* p3, sbyte** p4);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_get_ellipsoid(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_ellipsoidal_3D_cs(pj_ctx* p0, PJ_ELLIPSOIDAL_CS_3D_TYPE p1, sbyte* p2, double p3, sbyte* p4, double p5);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_ellipsoidal_2D_cs(pj_ctx* p0, PJ_ELLIPSOIDAL_CS_2D_TYPE p1, sbyte* p2, double p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_cartesian_2D_cs(pj_ctx* p0, PJ_CARTESIAN_CS_2D_TYPE p1, sbyte* p2, double p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_get_id_auth_name(PJconsts* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_get_id_code(PJconsts* p0, int p1);

	[DllImport("ucrtbase.dll", EntryPoint = "strncpy_s", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int strncpy_s(sbyte* p0, ulong p1, sbyte* p2, ulong p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_get_scope(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_get_remarks(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_from_wkt(pj_ctx* p0, sbyte* p1, sbyte** p2, sbyte*** p3, sbyte*** p4);

	/// <summary>
	/// Unsized array delete, the counterpart of NewArray.
	/// </summary>
	[DllImport("libstdc++.so.6", EntryPoint = "_ZdaPv", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteArray(void* p0);

	[DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_argv(pj_ctx* p0, int p1, sbyte** p2);

	/// <summary>
	/// Bound to the C library's strdup under the name _strdup. The copy belongs to the caller and
	/// is released with free.
	/// </summary>
	[DllImport("libc", EntryPoint = "strdup", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* _strdup(sbyte* p0);

	[DllImport("libstdc++.so.6", EntryPoint = "_Znam", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* NewArray(ulong p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_context_use_proj4_init_rules(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_context_get_use_proj4_init_rules(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create(pj_ctx* p0, sbyte* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe double proj_dynamic_datum_get_frame_reference_epoch(pj_ctx* p0, PJconsts* p1);

	/// <summary>
	/// Bindings into the Microsoft C++ runtime by decorated name, covering locale and codecvt work.
	/// The member functions among them take the C++ object as their first argument; CloneLocimp and
	/// InitLocale do not.
	/// </summary>
	[DllImport("msvcp140.dll", EntryPoint = "?_Getcvt@_Locinfo@std@@QEBA?AU_Cvtvec@@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe _Cvtvec* GetCvtVec(NativeStd._Locinfo* p0, _Cvtvec* p1);

	[DllImport("msvcp140.dll", EntryPoint = "?_W_Getdays@_Locinfo@std@@QEBAPEBGXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort* GetWideDays(NativeStd._Locinfo* p0);

	[DllImport("msvcp140.dll", EntryPoint = "?_W_Getmonths@_Locinfo@std@@QEBAPEBGXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ushort* GetWideMonths(NativeStd._Locinfo* p0);

	[DllImport("msvcp140.dll", EntryPoint = "?_Addfac@_Locimp@locale@std@@AEAAXPEAVfacet@23@_K@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void AddFacet(NativeStd.locale._Locimp* p0, NativeStd.locale.facet* p1, ulong p2);

	[DllImport("msvcp140.dll", EntryPoint = "?do_out@?$codecvt@_WDU_Mbstatet@@@std@@MEBAHAEAU_Mbstatet@@PEB_W1AEAPEB_WPEAD3AEAPEAD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int CodecvtOut(NativeStd.Codecvt* p0, _Mbstatet* p1, char* p2, char* p3, char** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("msvcp140.dll", EntryPoint = "??0?$codecvt@_WDU_Mbstatet@@@std@@QEAA@_K@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeStd.Codecvt* ConstructCodecvt(NativeStd.Codecvt* p0, ulong p1);

	[DllImport("msvcp140.dll", EntryPoint = "??1?$codecvt@_WDU_Mbstatet@@@std@@MEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCodecvt(NativeStd.Codecvt* p0);

	/// <summary>
	/// Builds a std::runtime_error in place at p0 from the C string p1, and returns p0.
	/// </summary>
	[DllImport("libstdc++.so.6", EntryPoint = "_ZNSt13runtime_errorC1EPKc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeStd.runtime_error* ConstructStdError(NativeStd.runtime_error* p0, sbyte* p1);

	/// <summary>
	/// memmove allows the source and target ranges to overlap. MoveChars relies on it for moves
	/// inside one buffer.
	/// </summary>
	[DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_context_get_user_writable_directory(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern PJ_INFO proj_info();

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_context_errno_string(pj_ctx* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_context_errno(pj_ctx* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* proj_context_get_database_metadata(pj_ctx* p0, sbyte* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe pj_ctx* proj_context_clone(pj_ctx* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe pj_ctx* proj_context_create();

	[DllImport("libc", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* malloc(ulong p0);

	[DllImport("libstdc++.so.6", EntryPoint = "_ZSt17__throw_bad_allocv", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ThrowBadAlloc();

	[DllImport("libc", EntryPoint = "calloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* calloc(ulong p0, ulong p1);

	[DllImport("msvcp140.dll", EntryPoint = "?_New_Locimp@_Locimp@locale@std@@CAPEAV123@AEBV123@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeStd.locale._Locimp* CloneLocimp(NativeStd.locale._Locimp* p0);

	[DllImport("msvcp140.dll", EntryPoint = "?_Init@locale@std@@CAPEAV_Locimp@12@_N@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeStd.locale._Locimp* InitLocale([MarshalAs(UnmanagedType.U1)] bool p0);

	[DllImport("msvcp140.dll", EntryPoint = "??1_Lockit@std@@QEAA@XZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseLockit(NativeStd._Lockit* p0);

	[DllImport("msvcp140.dll", EntryPoint = "??0_Lockit@std@@QEAA@H@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe NativeStd._Lockit* AcquireLockit(NativeStd._Lockit* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_coordinate_metadata_create(pj_ctx* p0, PJconsts* p1, double p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_crs_has_point_motion_operation(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_demote_to_2D(pj_ctx* p0, sbyte* p1, PJconsts* p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_promote_to_3D(pj_ctx* p0, sbyte* p1, PJconsts* p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_get_prime_meridian(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_normalize_for_visualization(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_get_coordinate_system(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_get_datum_ensemble(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_get_datum(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_crs_get_geodetic_crs(pj_ctx* p0, PJconsts* p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_destroy(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_is_crs(PJconsts* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_get_grid_used_count(pj_ctx* p0, PJconsts* p1);

	/// <summary>
	/// PROJ's geodesic routines. geod_init must fill a geod_geodesic block before geod_inverse or
	/// the polygon calls use it, and geod_polygon_init must run on a polygon before points are
	/// added with geod_polygon_addpoint and totalled with geod_polygon_compute.
	/// </summary>
	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint geod_polygon_compute(geod_geodesic* p0, geod_polygon* p1, int p2, int p3, double* p4, double* p5);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void geod_polygon_addpoint(geod_geodesic* p0, geod_polygon* p1, double p2, double p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void geod_polygon_init(geod_polygon* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_COORD proj_geod(PJconsts* p0, PJ_COORD p1, PJ_COORD p2);

	[DllImport("libm.so.6", EntryPoint = "hypot", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double hypot(double p0, double p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void geod_inverse(geod_geodesic* p0, double p1, double p2, double p3, double p4, double* p5, double* p6, double* p7);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void geod_init(geod_geodesic* p0, double p1, double p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_angular_output(PJconsts* p0, PJ_DIRECTION p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_coordoperation_get_param(pj_ctx* p0, PJconsts* p1, int p2, sbyte** p3, sbyte** p4, sbyte** p5, double* p6, sbyte** p7, double* p8, sbyte** p9, sbyte** p10, sbyte** p11, sbyte** p12);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_get_target_crs(pj_ctx* p0, PJconsts* p1);

	/// <summary>
	/// Each of the four coordinate arrays comes with a byte stride and an element count. The result
	/// is the number of points that were transformed.
	/// </summary>
	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong proj_trans_generic(PJconsts* p0, PJ_DIRECTION p1, double* p2, ulong p3, ulong p4, double* p5, ulong p6, ulong p7, double* p8, ulong p9, ulong p10, double* p11, ulong p12, ulong p13);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe P5_FACTORS proj_factors(PJconsts* p0, PJ_COORD p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double proj_xyz_dist(PJ_COORD p0, PJ_COORD p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_degree_input(PJconsts* p0, PJ_DIRECTION p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_angular_input(PJconsts* p0, PJ_DIRECTION p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_area_destroy(PJ_AREA* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJconsts* proj_create_crs_to_crs_from_pj(pj_ctx* p0, PJconsts* p1, PJconsts* p2, PJ_AREA* p3, sbyte** p4);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_area_set_bbox(PJ_AREA* p0, double p1, double p2, double p3, double p4);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_AREA* proj_area_create();

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_destroy(PJ_OPERATION_FACTORY_CONTEXT* p0);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_OBJ_LIST* proj_create_operations(pj_ctx* p0, PJconsts* p1, PJconsts* p2, PJ_OPERATION_FACTORY_CONTEXT* p3);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_discard_superseded(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_allow_use_intermediate_crs(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, PROJ_INTERMEDIATE_CRS_USE p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_use_proj_alternative_grid_names(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_grid_availability_use(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, PROJ_GRID_AVAILABILITY_USE p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_spatial_criterion(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, PROJ_SPATIAL_CRITERION p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_area_of_interest(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, double p2, double p3, double p4, double p5);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_desired_accuracy(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, double p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void proj_operation_factory_context_set_allow_ballpark_transformations(pj_ctx* p0, PJ_OPERATION_FACTORY_CONTEXT* p1, int p2);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_OPERATION_FACTORY_CONTEXT* proj_create_operation_factory_context(pj_ctx* p0, sbyte* p1);

	[DllImport("libc", EntryPoint = "strchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe sbyte* strchr(sbyte* p0, int p1);

	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe PJ_LIST* proj_list_operations();

	/// <summary>
	/// Transforms the box given by p3 to p6 and writes the resulting box to p7 to p10. p11 is the
	/// count of extra points used along each edge.
	/// </summary>
	[DllImport("proj", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int proj_trans_bounds(pj_ctx* p0, PJconsts* p1, PJ_DIRECTION p2, double p3, double p4, double p5, double p6, double* p7, double* p8, double* p9, double* p10, int p11);

	[DllImport("vcruntime140.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("vcruntime140.dll", EntryPoint = "__current_exception_context", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception_context();

	[DllImport("libstdc++.so.6", EntryPoint = "_ZSt9terminatev", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	[DllImport("vcruntime140.dll", EntryPoint = "__current_exception", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void** __current_exception();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Runs the C runtime's exit processing without ending the process. ExitDefaultDomain calls it
	/// only when _nativeStartedByModule is set.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	[DllImport("libc", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Reads the first pointer-sized field of the state block as its PROJ object. A null block
	/// gives null instead of a dereference, so callers can pass a block that was never set.
	/// </summary>
	internal static unsafe PJconsts* GetProjObject(ProjStateBlock* s)
	{
		PJconsts* t;
		if (s != null)
		{
			t = *(PJconsts**)s;
		}
		else
		{
			t = null;
		}
		return t;
	}

	/// <summary>
	/// Same read as GetProjObject: the context pointer is the first field of the options block, and
	/// a null block gives null.
	/// </summary>
	internal static unsafe pj_ctx* GetProjContext(ProjOptionsBlock* s)
	{
		pj_ctx* t;
		if (s != null)
		{
			t = *(pj_ctx**)s;
		}
		else
		{
			t = null;
		}
		return t;
	}

	/// <summary>
	/// Clears the caller's variable before calling Dispose. The variable therefore already reads
	/// null if Dispose throws or calls back in, and a second call with the same variable finds null
	/// and does nothing.
	/// </summary>
	internal static void DisposeCrs(ref CoordinateReferenceSystem what)
	{
		CoordinateReferenceSystem left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	internal static ulong IdentityLength(ulong _Len)
	{
		return _Len;
	}

	/// <summary>
	/// Builds no proxy and returns s unchanged, so ReleaseProxy has nothing to undo.
	/// </summary>
	internal static unsafe NativeStd._Fake_proxy_ptr_impl* ProxyConstruct(NativeStd._Fake_proxy_ptr_impl* s, NativeStd._Fake_allocator* _Al, NativeStd._Container_base0* _Mycont)
	{
		return s;
	}

	/// <summary>
	/// The char allocator reports ulong.MaxValue, while StringMaxSize caps a string at
	/// long.MaxValue. The string limit is therefore the smaller of the two.
	/// </summary>
	internal static unsafe ulong CharAllocMaxSize(NativeStd.CharAllocator* _Al)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// The allocator is taken to sit at offset 0 of the pair, so the pair pointer is reinterpreted
	/// in place and nothing is read. The other allocator-from-container casts below work the same
	/// way.
	/// </summary>
	internal static unsafe NativeStd.CharAllocator* CharAllocatorFromStringPair(NativeStd.StringPair* s)
	{
		return (NativeStd.CharAllocator*)s;
	}

	internal static unsafe NativeStd.CharAllocator* CharAllocatorFromString(NativeStd.String* s)
	{
		return (NativeStd.CharAllocator*)s;
	}

	/// <summary>
	/// Returns a pointer to the larger value, and the left pointer on a tie. Example: 5 and 5 give
	/// _Left; 2 and 9 give _Right.
	/// </summary>
	internal static unsafe ulong* MaxOfUnsigned(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Returns the left pointer unless the right value is strictly smaller, so ties also give
	/// _Left. Example: left 3 and right 7 give _Left; left 7 and right 3 give _Right.
	/// </summary>
	internal static unsafe ulong* MinOfUnsigned(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static long MaxSignedSize()
	{
		return long.MaxValue;
	}

	internal static unsafe ulong StringMaxSize(NativeStd.String* s)
	{
		return long.MaxValue;
	}

	internal static unsafe void* AllocateBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal static unsafe void* AllocateAligned(ulong _Bytes)
	{
		if (_Bytes == 0)
		{
			return null;
		}
		if (_Bytes >= 4096)
		{
			return AllocateLargeAligned(_Bytes);
		}
		return @new(_Bytes);
	}

	internal static ulong IdentityCount(ulong _Count)
	{
		return _Count;
	}

	internal static unsafe sbyte* AllocateChars(NativeStd.CharAllocator* s, ulong _Count)
	{
		void* result;
		if (_Count == 0)
		{
			result = null;
		}
		else if (_Count >= 4096)
		{
			result = AllocateLargeAligned(_Count);
		}
		else
		{
			result = @new(_Count);
		}
		return (sbyte*)result;
	}

	/// <summary>
	/// Allocates exactly *_Count chars and leaves *_Count unchanged, so the caller's capacity
	/// matches what was requested.
	/// </summary>
	internal static unsafe sbyte* AllocateCharsAtLeast(NativeStd.CharAllocator* s, ulong* _Count)
	{
		return AllocateChars(s, *_Count);
	}

	/// <summary>
	/// Makes room for a terminator by allocating one char more than the capacity, then restores the
	/// capacity. Example: a capacity of 15 allocates 16 bytes, and *_Capacity reads 15 again
	/// afterwards.
	/// </summary>
	internal static unsafe sbyte* AllocateCharsWithTerminator(NativeStd.CharAllocator* s, ulong* _Capacity)
	{
		++*_Capacity;
		sbyte* result = AllocateChars(s, *_Capacity);
		--*_Capacity;
		return result;
	}

	/// <summary>
	/// Placement form. It obtains no memory and returns the caller's _Where so an object can be
	/// built in storage the caller already owns; _Size is not used.
	/// </summary>
	internal static unsafe void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	internal static unsafe sbyte** IdentityCharPtr(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte** ForwardCharPtr(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer value, not the characters it points to. Both pointers then refer to the
	/// same text.
	/// </summary>
	internal static unsafe void ConstructCharPtr(sbyte** _Obj, sbyte** s)
	{
		*_Obj = *s;
	}

	internal static unsafe void ReleaseProxy(NativeStd._Fake_proxy_ptr_impl* s)
	{
	}

	internal static unsafe NativeStd.CharAllocator* IdentityCharAllocator(NativeStd.CharAllocator* s)
	{
		return s;
	}

	internal static unsafe sbyte* UnfancyChar(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Reinterprets the string as its value part at the same address and asks StringValueData for
	/// the character buffer.
	/// </summary>
	internal static unsafe sbyte* StringData(NativeStd.String* s)
	{
		return StringValueData((NativeStd.StringValue*)s);
	}

	/// <summary>
	/// This destroy helper and the empty ones that follow release no memory and change no state.
	/// </summary>
	internal static unsafe void DestroyStringBuffer(NativeStd.StringValue._Bxty* s)
	{
	}

	internal static unsafe void DestroyStringValue(NativeStd.StringValue* s)
	{
	}

	internal static unsafe void DestroyStringPair(NativeStd.StringPair* s)
	{
	}

	internal static unsafe void DestroyContainerBase(NativeStd._Container_base0* s)
	{
	}

	internal static unsafe NativeStd.CharAllocator* AllocatorOfStringPair(NativeStd.StringPair* s)
	{
		return (NativeStd.CharAllocator*)s;
	}

	internal static unsafe NativeStd.CharAllocator* AllocatorOfString(NativeStd.String* s)
	{
		return (NativeStd.CharAllocator*)s;
	}

	internal static unsafe void DestroyCharPtr(sbyte** _Obj)
	{
	}

	internal static unsafe void ConstructStringBuffer(NativeStd.StringValue._Bxty* s)
	{
	}

	internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Returns early on self-assignment, so ReleaseStringBuffer and CopyStringContents never run
	/// with s and _Right being the same string.
	/// </summary>
	internal static unsafe NativeStd.String* AssignString(NativeStd.String* s, NativeStd.String* _Right)
	{
		if (s == _Right)
		{
			return s;
		}
		// The old buffer is released before the copy, so s has given up its storage before it
		// takes on _Right's text.
		ReleaseStringBuffer(s);
		CopyStringContents(s, _Right);
		return s;
	}

	/// <summary>
	/// Hands back the same pointer and moves no state. TransferStringState is likewise empty.
	/// </summary>
	internal static unsafe NativeStd.String* MoveString(NativeStd.String* _Val)
	{
		return _Val;
	}

	internal static unsafe void PropagateCharAllocator(NativeStd.CharAllocator* _Left, NativeStd.CharAllocator* _Right)
	{
	}

	internal static unsafe NativeStd.CharAllocator* AddressOfCharAllocator(NativeStd.CharAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructContainerBase(NativeStd._Container_base0* s, NativeStd._Fake_allocator* _Al)
	{
	}

	internal static unsafe NativeStd.StringValue* MoveStringValue(NativeStd.StringValue* _Val)
	{
		return _Val;
	}

	internal static unsafe void SwapContainerBase(NativeStd._Container_base0* s, NativeStd._Container_base0* _Right)
	{
	}

	internal static unsafe void TransferStringState(NativeStd.String* s, NativeStd.String* _Right)
	{
	}

	internal static unsafe sbyte** ForwardCharPtrArg(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructCharPtrFrom(sbyte** _Obj, sbyte** s)
	{
		*_Obj = *s;
	}

	internal static unsafe void ClearStringValue(NativeStd.StringValue* s)
	{
	}

	/// <summary>
	/// Writes the magnitude only. degrees is the absolute whole part, and minutes and seconds come
	/// from the absolute fraction, so the text carries no sign. Example: -12.51 gives whole -12 and
	/// sign -1, so degrees is 12, totalMinutes is 30.6, minutes is 30 and seconds is 36. With
	/// addSpaces off, the text is 12°30'36". A value of 0 gives sign 0 and writes 0°0'0".
	/// </summary>
	internal static void AppendDegreesMinutesSeconds(System.Text.StringBuilder sb, IFormatProvider formatProvider, double value, [MarshalAs(UnmanagedType.U1)] bool addSpaces)
	{
		double whole = Math.Truncate(value);
		int sign = Math.Sign(value);
		int degrees = (int)whole * sign;
		double totalMinutes = (value - whole) * sign * 60.0;
		int minutes = (int)Math.Truncate(totalMinutes);
		// Seconds are rounded to six places and carried when they round to 60. Example:
		// 10.99999999999 rounds its seconds to 60, which exceeds 59.999999. Seconds become 0 and
		// minutes 60, which then wraps to 0 and raises degrees to 11.
		double seconds = Math.Round((totalMinutes - minutes) * 60.0, 6);
		if (seconds > 59.999999)
		{
			seconds = 0.0;
			minutes++;
			if (minutes >= 60)
			{
				minutes -= 60;
				degrees++;
			}
		}
		// Each number is formatted with formatProvider, so the seconds' decimal separator follows
		// that provider. addSpaces puts one space after the degree and minute marks only.
		sb.Append(degrees.ToString(formatProvider));
		sb.Append("°");
		if (addSpaces)
		{
			sb.Append(" ");
		}
		sb.Append(minutes.ToString(formatProvider));
		sb.Append("'");
		if (addSpaces)
		{
			sb.Append(" ");
		}
		sb.Append(seconds.ToString(formatProvider));
		sb.Append("\"");
	}

	/// <summary>
	/// Accepts degrees, minutes and seconds in that order, with all three required. Degrees are
	/// digits followed by °, d or h. Minutes are digits followed by ' or m. Seconds are digits with
	/// an optional decimal part, followed by " or s. A hemisphere letter may come last. Whitespace
	/// is allowed at the ends and after each mark, but not between digits and their mark. On a
	/// false return, value may hold a partial sum.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryParseDegreesMinutesSeconds(string text, IFormatProvider formatProvider, [MarshalAs(UnmanagedType.U2)] char pos_symbol, [MarshalAs(UnmanagedType.U2)] char neg_symbol, out double value)
	{
		if (string.IsNullOrWhiteSpace(text))
		{
			value = default(double);
			return false;
		}
		value = 0.0;
		// end becomes the exclusive end of the meaningful text. Trailing whitespace is excluded so
		// that the hemisphere letter is the last character checked.
		int end = text.Length;
		// Trailing whitespace is dropped from the range, so for example "10°0'0\"N  " is checked
		// as if it ended at N.
		while (end > 0 && char.IsWhiteSpace(text, end - 1))
		{
			end--;
		}
		int sign = 1;
		if (end > 0)
		{
			int last = end - 1;
			// The last character is upper-cased before the comparison, so pos_symbol and
			// neg_symbol can only match when they are uppercase. neg_symbol is tested first, so it
			// wins if both are the same letter.
			char letter = char.ToUpperInvariant(text[last]);
			if (letter == neg_symbol)
			{
				sign = -1;
				end = last;
			}
			else if (letter == pos_symbol)
			{
				end = last;
			}
			else
			{
				// When neither symbol matches, S and W still make the result negative. Any other
				// trailing letter stays inside the range, and the later check that the seconds
				// mark ends the range then rejects it.
				switch (letter)
				{
				case 'S':
				case 'W':
					sign = -1;
					end = last;
					break;
				}
			}
		}
		int start = 0;
		if (0 < text.Length)
		{
			// Skips leading whitespace. The break stops the scan at the end of the string.
			while (char.IsWhiteSpace(text, start))
			{
				start++;
				if (start >= text.Length)
				{
					break;
				}
			}
		}
		int stop = start;
		if (start < text.Length)
		{
			// The degree field is plain digits, with no sign or decimal point.
			while (char.IsDigit(text, stop))
			{
				stop++;
				if (stop >= text.Length)
				{
					break;
				}
			}
		}
		// A digit run that reaches end leaves no room for a degree mark, so the text is rejected.
		// Example: "45" stops at 2, which equals end.
		if (stop >= end)
		{
			return false;
		}
		// Only °, d or h may follow the degree digits. A space such as in "45 °" stops the digit
		// scan on the space, so that text fails here.
		if (text[stop] != '°' && text[stop] != 'd' && text[stop] != 'h')
		{
			return false;
		}
		// An empty degree field, such as in "°30'0\"", gives an empty substring, which TryParse
		// rejects.
		if (!double.TryParse(text.Substring(start, stop - start), System.Globalization.NumberStyles.Any, formatProvider, out value))
		{
			return false;
		}
		// Steps past the degree mark and any whitespace after it.
		start = stop + 1;
		if (start < text.Length)
		{
			while (char.IsWhiteSpace(text, start))
			{
				start++;
				if (start >= text.Length)
				{
					break;
				}
			}
		}
		stop = start;
		if (start < text.Length)
		{
			while (char.IsDigit(text, stop))
			{
				stop++;
				if (stop >= text.Length)
				{
					break;
				}
			}
		}
		// Minutes need at least one digit. Example: 30 adds 30 / 60 = 0.5 to the degrees.
		if (!double.TryParse(text.Substring(start, stop - start), System.Globalization.NumberStyles.Any, formatProvider, out var number))
		{
			return false;
		}
		value = number / 60.0 + value;
		if (stop < text.Length)
		{
			// The minute mark must directly follow the minute digits. If it is missing, or the
			// text ends there, the method reaches the final return false.
			if (text[stop] == '\'' || text[stop] == 'm')
			{
				start = stop + 1;
				if (start < text.Length)
				{
					while (char.IsWhiteSpace(text, start))
					{
						start++;
						if (start >= text.Length)
						{
							break;
						}
					}
				}
				// Seconds may hold a fraction. Both '.' and the culture's decimal separator are
				// scanned and read as the decimal separator; the culture's is known only when
				// formatProvider is a CultureInfo, otherwise only '.' is used.
				System.Globalization.CultureInfo cultureInfo = formatProvider as System.Globalization.CultureInfo;
				char separator;
				if (cultureInfo != null && cultureInfo.NumberFormat.NumberDecimalSeparator != null)
				{
					separator = cultureInfo.NumberFormat.NumberDecimalSeparator[0];
				}
				else
				{
					separator = '.';
				}
				// Collects digits, '.' and the culture separator into one run, so a fractional
				// second such as 36.5 stays one token.
				stop = start;
				if (start < text.Length)
				{
					while (true)
					{
						if (!char.IsDigit(text, stop) && text[stop] != '.' && text[stop] != separator)
						{
							break;
						}
						stop++;
						if (stop >= text.Length)
						{
							break;
						}
					}
				}
				// Replacing '.' with the culture's separator lets both forms parse. Example: with
				// a comma culture, "36.5" becomes "36,5" and parses as 36.5.
				if (!double.TryParse(text.Substring(start, stop - start).Replace('.', separator), System.Globalization.NumberStyles.Any, formatProvider, out number))
				{
					return false;
				}
				// Example: 36 seconds adds 36 / 3600 = 0.01, so 12 + 0.5 + 0.01 gives 12.51.
				value = number / 3600.0 + value;
				if (stop < text.Length)
				{
					if (text[stop] == '"' || text[stop] == 's')
					{
						// The seconds mark must be the last character before the hemisphere letter
						// and trailing whitespace. Anything between the mark and end rejects the
						// text.
						if (stop + 1 != end)
						{
							return false;
						}
						// The hemisphere sign is applied only here, once all three parts have
						// parsed. Example: "12°30'36\"S" returns -12.51.
						value = sign * value;
						return true;
					}
				}
				// Reached when the seconds digits are not followed by " or s.
				return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Placement form with a tag argument. It returns _Where and uses neither _Size nor _Tag.
	/// </summary>
	internal static unsafe void* @new(ulong _Size, void* _Where, d.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	/// <summary>
	/// Passes the exception_ptr to the libstdc++ destructor, which releases its reference to the
	/// stored exception.
	/// </summary>
	internal static unsafe void DestroyExceptionPtr(NativeStd.exception_ptr* s)
	{
		__ExceptionPtrDestroy(s);
	}

	/// <summary>
	/// Copies only the first eight bytes of _Right into s and returns s.
	/// </summary>
	internal static unsafe NativeStd._Iterator_base12* AssignIteratorBase(NativeStd._Iterator_base12* s, NativeStd._Iterator_base12* _Right)
	{
		*(long*)s = *(long*)_Right;
		return s;
	}

	/// <summary>
	/// Assigning one allocator to another changes nothing, because the allocators hold no state
	/// here; s is returned as it is.
	/// </summary>
	[SpecialName]
	internal static unsafe NativeStd.WideAllocator* AssignWideAllocator(NativeStd.WideAllocator* s, NativeStd.WideAllocator* _Right)
	{
		return s;
	}

	[SpecialName]
	internal static unsafe NativeStd.CharAllocator* AssignCharAllocator(NativeStd.CharAllocator* s, NativeStd.CharAllocator* _Right)
	{
		return s;
	}

	/// <summary>
	/// Same clear-then-dispose order as DisposeCrs.
	/// </summary>
	internal static void DisposeEllipsoid(ref SharpProj.Proj.Ellipsoid what)
	{
		SharpProj.Proj.Ellipsoid left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	/// <summary>
	/// Always runs DestroyNetworkData. Bit 0 of flags also frees the block with a sized delete, and
	/// after a free the returned pointer must not be used.
	/// </summary>
	internal static unsafe void* DeleteNetworkData(my_network_data* s, uint flags)
	{
		DestroyNetworkData(s);
		if ((flags & 1u) != 0)
		{
			delete(s, (ulong)sizeof(my_network_data));
		}
		return s;
	}

	/// <summary>
	/// The first eight bytes of the slot hold the GCHandle value written by AllocHeadersHandle. The
	/// target is cast to WebHeaderCollection, so a null target returns null and a target of another
	/// type throws InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe System.Net.WebHeaderCollection GetHeaders(HeadersSlot* s)
	{
		return (System.Net.WebHeaderCollection)((GCHandle)new IntPtr(*(long*)s)).Target;
	}

	/// <summary>
	/// Performs the same read as GetHeaders and returns the same object.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe System.Net.WebHeaderCollection GetHeadersTarget(HeadersSlot* s)
	{
		return (System.Net.WebHeaderCollection)((GCHandle)new IntPtr(*(long*)s)).Target;
	}

	/// <summary>
	/// gcHandle is a local copy, but setting Target updates the handle the slot refers to. The slot
	/// value does not change, and no new handle is allocated on each set.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe HeadersSlot* SetHeaders(HeadersSlot* s, System.Net.WebHeaderCollection t)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr(*(long*)s);
		gcHandle.Target = t;
		return s;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot. After this the slot names no handle, so Get and
	/// Set must wait for a new AllocHeadersHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeHeadersHandle(HeadersSlot* s)
	{
		((GCHandle)new IntPtr(*(long*)s)).Free();
		*(long*)s = 0L;
	}

	/// <summary>
	/// Allocates a normal handle with no target and stores its value in the slot. Get returns null
	/// until a Set, and the target stays alive until FreeHeadersHandle runs.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe HeadersSlot* AllocHeadersHandle(HeadersSlot* s)
	{
		*(IntPtr*)s = (IntPtr)GCHandle.Alloc(null);
		return s;
	}

	/// <summary>
	/// Reads the string target of a slot prepared by AllocStringHandle. LanguageSupport uses this
	/// slot to hold its failure message.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string GetString(StringSlot* s)
	{
		return (string)((GCHandle)new IntPtr(*(long*)s)).Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle in place, as SetHeaders does.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe StringSlot* SetString(StringSlot* s, string t)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr(*(long*)s);
		gcHandle.Target = t;
		return s;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. DestroyLanguageSupport calls this for the
	/// failure-message slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeStringHandle(StringSlot* s)
	{
		((GCHandle)new IntPtr(*(long*)s)).Free();
		*(long*)s = 0L;
	}

	/// <summary>
	/// Allocates an empty normal handle. ConstructLanguageSupport calls this before any SetString
	/// on the slot.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe StringSlot* AllocStringHandle(StringSlot* s)
	{
		*(IntPtr*)s = (IntPtr)GCHandle.Alloc(null);
		return s;
	}

	/// <summary>
	/// Returns the ProjContext held by the slot, or null if none has been set.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ProjContext GetContext(ContextSlot* s)
	{
		return (ProjContext)((GCHandle)new IntPtr(*(long*)s)).Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle in place, as SetHeaders does.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ContextSlot* SetContext(ContextSlot* s, ProjContext t)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr(*(long*)s);
		gcHandle.Target = t;
		return s;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. Alloc, Set, Get and Free follow the same order as the
	/// headers slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeContextHandle(ContextSlot* s)
	{
		((GCHandle)new IntPtr(*(long*)s)).Free();
		*(long*)s = 0L;
	}

	/// <summary>
	/// Allocates an empty normal handle. A Set is needed before GetContext returns anything but
	/// null.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ContextSlot* AllocContextHandle(ContextSlot* s)
	{
		*(IntPtr*)s = (IntPtr)GCHandle.Alloc(null);
		return s;
	}

	/// <summary>
	/// The handle itself is strong but holds a WeakReference, so the ProjContext is reachable only
	/// weakly through it. TryGetTarget on the result can fail once the context has been collected.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe WeakReference<ProjContext> GetWeakContext(WeakContextSlot* s)
	{
		return (WeakReference<ProjContext>)((GCHandle)new IntPtr(*(long*)s)).Target;
	}

	/// <summary>
	/// Always runs DestroyProjState. Bit 0 of flags also frees the 32-byte block, and after a free
	/// the returned pointer must not be used.
	/// </summary>
	internal static unsafe void* DeleteProjState(ProjStateBlock* s, uint flags)
	{
		DestroyProjState(s);
		if ((flags & 1u) != 0)
		{
			delete(s, (ulong)sizeof(ProjStateBlock));
		}
		return s;
	}

	/// <summary>
	/// Always runs DestroyProjOptions. Bit 0 of flags also frees the 40-byte block, and after a
	/// free the returned pointer must not be used.
	/// </summary>
	internal static unsafe void* DeleteProjOptions(ProjOptionsBlock* s, uint flags)
	{
		DestroyProjOptions(s);
		if ((flags & 1u) != 0)
		{
			delete(s, (ulong)sizeof(ProjOptionsBlock));
		}
		return s;
	}

	/// <summary>
	/// Frees the handle that holds the WeakReference and zeroes the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeWeakContextHandle(WeakContextSlot* s)
	{
		((GCHandle)new IntPtr(*(long*)s)).Free();
		*(long*)s = 0L;
	}

	/// <summary>
	/// Fixed answers for the UTF-8 codecvt: 0 from this query, 6 as the maximum length and false
	/// for always_noconv.
	/// </summary>
	internal static unsafe int CodecvtEncoding(NativeStd.Utf8Codecvt* s)
	{
		return 0;
	}

	internal static unsafe int CodecvtMaxLength(NativeStd.Utf8Codecvt* s)
	{
		return 6;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool CodecvtAlwaysNoconv(NativeStd.Utf8Codecvt* s)
	{
		return false;
	}

	/// <summary>
	/// Delegates to Utf8Length with the same range and limit.
	/// </summary>
	internal static unsafe int CodecvtLength(NativeStd.Utf8Codecvt* s, _Mbstatet* _State, sbyte* _First1, sbyte* _Last1, ulong _Count)
	{
		return Utf8Length(s, _State, _First1, _Last1, _Count);
	}

	/// <summary>
	/// Writes nothing. _Mid2 is set to _First2 and 3 is returned.
	/// </summary>
	internal static unsafe int CodecvtUnshift(NativeStd.Utf8Codecvt* s, _Mbstatet* _State, sbyte* _First2, sbyte* _Last2, sbyte** _Mid2)
	{
		*_Mid2 = _First2;
		return 3;
	}

	/// <summary>
	/// Replaces the target of the existing handle with a new WeakReference, in place, as SetHeaders
	/// does.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe WeakContextSlot* SetWeakContext(WeakContextSlot* s, WeakReference<ProjContext> t)
	{
		GCHandle gcHandle = (GCHandle)new IntPtr(*(long*)s);
		gcHandle.Target = t;
		return s;
	}

	/// <summary>
	/// Allocates an empty normal handle. GetWeakContext returns null until SetWeakContext runs.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe WeakContextSlot* AllocWeakContextHandle(WeakContextSlot* s)
	{
		*(IntPtr*)s = (IntPtr)GCHandle.Alloc(null);
		return s;
	}

	/// <summary>
	/// Copying an allocator changes nothing, because the allocators hold no state here; s is
	/// returned as it is.
	/// </summary>
	internal static unsafe NativeStd.CharAllocator* CopyCharAllocator(NativeStd.CharAllocator* s, NativeStd.CharAllocator* _Al)
	{
		return s;
	}

	internal static unsafe NativeStd.WideAllocator* CopyWideAllocator(NativeStd.WideAllocator* s, NativeStd.WideAllocator* _Al)
	{
		return s;
	}

	/// <summary>
	/// memmove allows overlapping ranges. _Count is in bytes, and the target pointer is returned.
	/// </summary>
	internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return _First1;
	}

	internal static unsafe void DestroyCharPtrRange(sbyte** _First, sbyte** _Last)
	{
	}

	/// <summary>
	/// Same tie rule as MinOfUnsigned, for signed values. Equal values give _Left.
	/// </summary>
	internal static unsafe long* MinOfSigned(long* _Left, long* _Right)
	{
		long* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe NativeStd.WideAllocator* IdentityWideAllocator(NativeStd.WideAllocator* s)
	{
		return s;
	}

	internal static unsafe ulong WideAllocMaxSize(NativeStd.WideAllocator* _Al)
	{
		return long.MaxValue;
	}

	internal static unsafe NativeStd.WideAllocator* WideAllocatorFromWideStringPair(NativeStd.WideStringPair* s)
	{
		return (NativeStd.WideAllocator*)s;
	}

	internal static unsafe NativeStd.WideAllocator* WideAllocatorFromWideString(NativeStd.WideString* s)
	{
		return (NativeStd.WideAllocator*)s;
	}

	/// <summary>
	/// The wide string limit is one less than WideAllocMaxSize.
	/// </summary>
	internal static unsafe ulong WideStringMaxSize(NativeStd.WideString* s)
	{
		return long.MaxValue - 1;
	}

	/// <summary>
	/// Counts above long.MaxValue are passed to ThrowBadArrayNewLength before the multiply.
	/// Doubling them would wrap the ulong, for example 2^63 * 2 gives 0.
	/// </summary>
	internal static ulong WideByteCount(ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 2;
	}

	/// <summary>
	/// Guards the count the same way as WideByteCount, then doubles it to get bytes for two-byte
	/// characters.
	/// </summary>
	internal static unsafe char* AllocateWideChars(NativeStd.WideAllocator* s, ulong _Count)
	{
		if (_Count > long.MaxValue)
		{
			ThrowBadArrayNewLength();
		}
		// The byte count, not the character count, decides the path. Example: 2048 characters is
		// 4096 bytes, which goes through AllocateLargeAligned.
		ulong num = _Count * 2;
		void* result;
		if (num == 0)
		{
			result = null;
		}
		else if (num >= 4096)
		{
			result = AllocateLargeAligned(num);
		}
		else
		{
			result = @new(num);
		}
		return (char*)result;
	}

	internal static unsafe char* AllocateWideCharsAtLeast(NativeStd.WideAllocator* s, ulong* _Count)
	{
		return AllocateWideChars(s, *_Count);
	}

	internal static unsafe char* AllocateWideCharsWithTerminator(NativeStd.WideAllocator* s, ulong* _Capacity)
	{
		++*_Capacity;
		char* result = AllocateWideChars(s, *_Capacity);
		--*_Capacity;
		return result;
	}

	internal static unsafe char** ForwardWideCharPtr(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructWideCharPtr(char** _Obj, char** s)
	{
		*_Obj = *s;
	}

	internal static unsafe NativeStd.WideAllocator* ForwardWideAllocator(NativeStd.WideAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeStd.WideAllocator* ForwardWideAllocatorArg(NativeStd.WideAllocator* _Arg)
	{
		return _Arg;
	}

	internal static unsafe NativeStd.WideStringValue* MoveWideStringValue(NativeStd.WideStringValue* _Val)
	{
		return _Val;
	}

	internal static unsafe void TransferWideStringState(NativeStd.WideString* s, NativeStd.WideString* _Right)
	{
	}

	internal static unsafe char** IdentityWideCharPtr(char** _Val)
	{
		return _Val;
	}

	internal static unsafe char** ForwardWideCharPtrArg(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructWideCharPtrFrom(char** _Obj, char** s)
	{
		*_Obj = *s;
	}

	internal static unsafe void ClearWideStringValue(NativeStd.WideStringValue* s)
	{
	}

	internal static unsafe char* UnfancyWideChar(char* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Reinterprets the wide string as its value part and asks WideStringValueData for the buffer.
	/// </summary>
	internal static unsafe char* WideStringData(NativeStd.WideString* s)
	{
		return WideStringValueData((NativeStd.WideStringValue*)s);
	}

	internal static unsafe void DestroyWideStringBuffer(NativeStd.WideStringValue._Bxty* s)
	{
	}

	internal static unsafe void DestroyWideStringValue(NativeStd.WideStringValue* s)
	{
	}

	internal static unsafe void DestroyWideStringPair(NativeStd.WideStringPair* s)
	{
	}

	internal static unsafe NativeStd.WideAllocator* AllocatorOfWideStringPair(NativeStd.WideStringPair* s)
	{
		return (NativeStd.WideAllocator*)s;
	}

	internal static unsafe NativeStd.WideAllocator* AllocatorOfWideString(NativeStd.WideString* s)
	{
		return (NativeStd.WideAllocator*)s;
	}

	internal static unsafe void DestroyWideCharPtr(char** _Obj)
	{
	}

	internal static unsafe void ConstructWideStringBuffer(NativeStd.WideStringValue._Bxty* s)
	{
	}

	internal static unsafe void AssignWideChar(char* _Left, char* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Placement form with a tag argument. It returns _Where and uses neither _Size nor _Tag.
	/// </summary>
	internal static unsafe void* @new(ulong _Size, void* _Where, e.__clr_placement_new_t _Tag)
	{
		return _Where;
	}

	internal static unsafe NativeStd.CharAllocator* ForwardCharAllocator(NativeStd.CharAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The Dispose helpers from here on use the same clear-then-dispose order as DisposeCrs.
	/// </summary>
	internal static void DisposeCoordinateSystem(ref SharpProj.Proj.CoordinateSystem what)
	{
		SharpProj.Proj.CoordinateSystem left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	internal static void DisposeGeodeticCrs(ref SharpProj.Proj.GeodeticCRS what)
	{
		SharpProj.Proj.GeodeticCRS left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	internal static void DisposeDatum(ref SharpProj.Proj.Datum what)
	{
		SharpProj.Proj.Datum left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	internal static void DisposePrimeMeridian(ref SharpProj.Proj.PrimeMeridian what)
	{
		SharpProj.Proj.PrimeMeridian left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	internal static void DisposeTransform(ref CoordinateTransform what)
	{
		CoordinateTransform left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	/// <summary>
	/// Works on any IDisposable. A null variable is left as it is.
	/// </summary>
	internal static void DisposeObject(ref IDisposable what)
	{
		IDisposable left = what;
		if (left != null)
		{
			what = null;
			left.Dispose();
		}
	}

	/// <summary>
	/// len is a byte count of UTF-8 data, not a character count, and no terminator is searched for.
	/// A null pointer gives null.
	/// </summary>
	internal static unsafe string Utf8ToString(sbyte* pTxt, int len)
	{
		if (pTxt == null)
		{
			return null;
		}
		return new string(pTxt, 0, len, System.Text.Encoding.UTF8);
	}

	/// <summary>
	/// Widens count to ulong and forwards it to the overload that takes the count as ulong.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Keeps both the original failure and the one raised while cleaning up, as the inner and
	/// nested exceptions.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to ModuleUninitializer._ModuleUninitializer. RegisterUnloadEvents registers
	/// OnDomainUnload this way.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// The reasons 0 and 1 give false; any other value of __scrt_native_dllmain_reason gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		switch (__scrt_native_dllmain_reason)
		{
		case 0u:
		case 1u:
			return false;
		default:
			return true;
		}
	}

	/// <summary>
	/// Ignores the cookie and returns 0. The KeepAlive call has no effect on the result.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int DefaultDomainNoop(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process start-up exists and has not run yet, or when native start-up exists,
	/// has not run, and its state is still uninitialized. Example: if per-process start-up has run
	/// and native start-up is already initialized, the result is false.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CanRunManagedInitializers()
	{
		return HasPerProcessStartup() && !_perProcessInitialized || HasNativeStartup() && !_nativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.__scrt_uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool WasInitializedByNativeThunk()
	{
		return _initializedByNativeThunk;
	}

	/// <summary>
	/// Each Reset method below sets one piece of start-up or unload state back to its starting
	/// value.
	/// </summary>
	internal static void ResetHandlerRegistrations()
	{
		_handlerRegistrations = 0;
	}

	internal static void ResetUnloadStarted()
	{
		_unloadStarted = 0;
	}

	internal static void ResetHandlerRegistered()
	{
		_handlerRegistered = false;
	}

	internal static void ResetUnloadRegistrationProgress()
	{
		_unloadRegistrationProgress = Progress.NotStarted;
	}

	internal static void ResetDomainInitProgress()
	{
		_domainInitProgress = Progress.NotStarted;
	}

	internal static void ResetLoadFailureProgress()
	{
		_loadFailureProgress = Progress.NotStarted;
	}

	internal static void ResetDomainUnloadProgress()
	{
		_domainUnloadProgress = Progress.NotStarted;
	}

	/// <summary>
	/// LanguageSupport begins with its string slot, so the cast to StringSlot* reaches the
	/// failure-message handle allocated by ConstructLanguageSupport.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void InitializeDefaultDomain(LanguageSupport* s)
	{
		// Sets the error text before starting, so a failure inside InitializePerProcess reports the
		// default-domain phase.
		SetString((StringSlot*)s, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializePerProcess();
	}

	/// <summary>
	/// Changes the failure message first, so an exception from the registration reports this phase.
	/// It then registers OnDomainUnload.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadEvents(LanguageSupport* s)
	{
		SetString((StringSlot*)s, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnDomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callbacks for the default domain and clears the start-up flags. _cexit runs
	/// only when _nativeStartedByModule is set, so the native shutdown is not repeated on a second
	/// call.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int ExitDefaultDomain(void* cookie)
	{
		// The exit callback runs before any flag is cleared. _perProcessInitialized is always
		// reset here.
		_exit_callback();
		_perProcessInitialized = false;
		if (_nativeStartedByModule)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.__scrt_uninitialized;
			_nativeStartedByModule = false;
		}
		// _nativeInitialized is cleared whether or not this module started native code.
		_nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Runs only when handlers are registered and this is the first unload call, since the exchange
	/// lets just one caller through. RunAppExitCallbacks runs on every call that gets past the
	/// guard. UninitializeDefaultDomain runs only when the decrement brings _domainCount to zero.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void OnDomainUnload(object sender, EventArgs e)
	{
		if (_handlerRegistrations != 0 && Interlocked.Exchange(ref _unloadStarted, 1) == 0)
		{
			// The decrement must come before RunAppExitCallbacks, because only the call that takes
			// _domainCount to zero runs UninitializeDefaultDomain afterwards.
			bool isLastDomainToClose = Interlocked.Decrement(ref _domainCount) == 0;
			RunAppExitCallbacks();
			if (isLastDomainToClose)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the _domainCount increment and runs the exit callbacks after a failed load. The last
	/// domain to close, the one whose decrement reaches zero, also runs UninitializeDefaultDomain.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void CleanupAfterLoadFailure(LanguageSupport* s, Exception innerException)
	{
		try
		{
			bool isLastDomainToClose = Interlocked.Decrement(ref _domainCount) == 0;
			RunAppExitCallbacks();
			if (isLastDomainToClose)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			// Any exception during cleanup is wrapped together with the original one, so neither
			// is lost.
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
	}

	/// <summary>
	/// Must run before InitializeLanguageSupport, because SetString needs the handle that is
	/// allocated here. DestroyLanguageSupport frees that handle.
	/// </summary>
	[SecurityCritical]
	internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* s)
	{
		AllocStringHandle((StringSlot*)s);
		return s;
	}

	[SecurityCritical]
	internal static unsafe void DestroyLanguageSupport(LanguageSupport* s)
	{
		FreeStringHandle((StringSlot*)s);
	}

	/// <summary>
	/// Records a generic failure message, counts the domain, then runs RunStartupPhases. If
	/// anything throws, the count is undone only if it was taken, and ModuleLoadException is thrown
	/// with the message currently in the slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void InitializeLanguageSupport(LanguageSupport* s)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetString((StringSlot*)s, "The C++ module failed to load.\n");
			// The increment sits in the finally block of an empty try inside a constrained region.
			// This means the increment and counted = true either both happen or neither does, even
			// on a thread abort.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref _domainCount);
				counted = true;
			}
			RunStartupPhases(s);
		}
		catch (Exception innerException)
		{
			// The counter is decremented back only if it was incremented. Without that check, a
			// failure before the increment would unbalance _domainCount.
			if (counted)
			{
				CleanupAfterLoadFailure(s, innerException);
			}
			// The message is whatever the last SetString stored. If InitializeDefaultDomain or
			// RegisterUnloadEvents ran, it names that phase rather than the generic text.
			ThrowModuleLoadException(GetString((StringSlot*)s), innerException);
		}
	}

	/// <summary>
	/// Returns the lock's GCHandle boxed as a ValueType, or null when _storedHandle is null.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetStoredHandle()
	{
		if (_storedHandle != null)
		{
			return GCHandle.FromIntPtr(new IntPtr(_storedHandle));
		}
		return null;
	}

	/// <summary>
	/// _storedHandle is cleared first, so AllocStoredHandle starts from an empty slot. AddLockRef
	/// calls this only when HasLock is false.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void SetStoredLock(object value)
	{
		_storedHandle = null;
		AllocStoredHandle(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLock()
	{
		return GetStoredLock() != null;
	}

	/// <summary>
	/// Creates the lock on first use and resets the depth, then counts the reference. Example: the
	/// first call creates the lock with depth 1, and a second call makes it 2.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddLockRef()
	{
		if (!HasLock())
		{
			SetStoredLock(new object());
			_lockDepth = 0;
		}
		_lockDepth++;
	}

	/// <summary>
	/// When the count returns to zero, FreeStoredHandle runs. Every AddLockRef must therefore be
	/// matched exactly once.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveLockRef()
	{
		// Example: with a depth of 2, two calls bring it to 0, and FreeStoredHandle runs on the
		// second call.
		_lockDepth--;
		if (_lockDepth == 0)
		{
			FreeStoredHandle();
		}
	}

	/// <summary>
	/// Requires that the lock exist. Monitor.Enter throws on a null object, so TryEnterLock is the
	/// form to use when the lock may be absent.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		Monitor.Enter(GetStoredLock());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetStoredLock());
	}

	/// <summary>
	/// Returns false without entering when no lock exists, and true after entering it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool entered = false;
		if (HasLock())
		{
			EnterLock();
			entered = true;
		}
		return entered;
	}

	/// <summary>
	/// Returns false without exiting when no lock exists. It should only follow a successful
	/// TryEnterLock on the same thread.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool exited = false;
		if (HasLock())
		{
			ExitLock();
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Adds a reference, then reports whether the lock now exists. This is normally true, because
	/// AddLockRef creates the lock when it is missing.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireLockRef()
	{
		AddLockRef();
		return HasLock();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockRef()
	{
		RemoveLockRef();
	}

	/// <summary>
	/// Allocates 256 bytes, which is 32 eight-byte entries, and stores the start in encoded form.
	/// begin equal to end marks an empty list. Returns 1 on success and 0 when no lock reference
	/// was obtained. AllocHGlobal throws OutOfMemoryException if the memory is not available.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (AcquireLockRef())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets up the per-domain list the same way as _initatexit_m, but returns 1 even when
	/// AcquireLockRef gives false.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		if (AcquireLockRef())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Takes the handle from the module that defines ThisModule, so method tokens are resolved
	/// against this assembly.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token, keeping its low 32 bits. It resolves
	/// the token in this module and returns the method's native entry pointer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		IntPtr functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(long)methodToken).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
